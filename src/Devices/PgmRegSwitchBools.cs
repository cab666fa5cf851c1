/*
 * Maps a register bit field to per-port booleans through a remap table, where an entry of 99 marks
 * a port that is left out.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class PgmRegSwitchBools : PgmRegSwitch
    {     
        protected int[] PortRemap;

        public PgmRegSwitchBools(int[] remap,int adr, int reg, int bitH, int bitL) : base(adr,reg, bitH, bitL) 
        {
            List<int> remaplist = new List<int>();
            for(int i=0;i<remap.Length;i++){
                if(remap[i] == 99){}
                else remaplist.Add(remap[i]);
            }
            // Remap {0, 99, 2} becomes {0, 2}, so bool 1 reads register bit 2.
            PortRemap = remaplist.ToArray();
        }

        protected override object ReadObject()
        {
            // This is the BitH..BitL field as an int, or the whole register when BitL is negative;
            // the remap bits index into that value.
            int multiBools = (int)base.ReadObject();
            bool[] portBools = new bool[PortRemap.Length];
            for (int i = 0; i < portBools.Length; i++)
            { 
                portBools[i] = ((multiBools & (1 << PortRemap[i])) != 0);
            }        
            return new MultiBools(portBools);
        }

        protected override void WriteObject(object o)
        {
            MultiBools portBools = (MultiBools)o;
            // Bits for ports outside portBools keep their current value, and base.WriteObject then
            // merges the result back into the register.
            int data = (int)base.ReadObject();
            for (int i = 0; i < portBools.Count; i++)
            {                
                if (portBools[i].Value) data |= 1 << PortRemap[i];
                else data &= ~(1 << PortRemap[i]);
            }
            base.WriteObject(data);
        }
    }
}
