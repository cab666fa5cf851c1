/*
 * Device variant that keeps its parent's behaviour but supplies its own six-port layout: four
 * ports of one creator type and two of another, placed through a fixed remap table.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class Device200M204ECB : Device2G204ECB
    {
        public Device200M204ECB() : base() { }

        public Device200M204ECB(int v) : base(v) { }

        public Device200M204ECB(int v, string con) : base(v, con) { }

        public Device200M204ECB(int v, Connection con) : base(v, con) { }
        
        /// <summary>
        /// Indexes 0–3 get the PoE creator and 4–5 the Fx creator; any other index leaves p null,
        /// which is returned.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort p = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3: p = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap); break;
                case 4:
                case 5: p = new CfgCreatorPort100Fx6097(idx, PortRemap); break;
            }
           
            return p;
        }
        /// <summary>
        /// Logical port i maps to entry i, so index 4 maps to 6 and 5 to 7; a new array is built on
        /// every read.
        /// </summary>
        protected override int[] PortRemap
        {
            get { return new int[] { 0, 1, 2, 3, 6, 7 }; }
        }


    }
}
