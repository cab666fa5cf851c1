/*
 * Builds a device's input and output lists. Each list starts with a NONE entry, then takes the
 * Rem_Input or Rem_Output from each config in order. Each one is named from the fixed name table
 * by its Idx, and, when the config asks for channels and the entry has none, it gets numbered
 * channels. GetDeviceList returns a single device named NONE that holds only those two NONE
 * entries.
 */
using System.Collections.Generic;

namespace Rensatix.RemapTest
{
    public class Rem_Device
    {
        /// <summary>
        /// Names are looked up by the entry's Idx; an Idx past the end of the table leaves the name
        /// the entry already had.
        /// </summary>
        static readonly string[] InputNames = { "NONE", "IN", "EZS", "ETH BIN", "EXPC BIN", "RING", "WDG", "EXPC", "SELROVO", "TCP", "PERIDECT" };
        static readonly string[] OutputNames = { "NONE", "OUT", "CAMERA", "ETH BIN", "EXPC BIN", "EMAIL", "EXPC", "AUDIO", "SELROVO" };

        public string Name = "";
        public List<Rem_Input> Inputs = new List<Rem_Input>();
        public List<Rem_Output> Outputs = new List<Rem_Output>();

        public Rem_Device(List<Rem_Input_Config> ri, List<Rem_Output_Config> ro)
        {
            Rem_Input none = new Rem_InputNone();
            none.InputName = InputNames[0];
            Inputs.Add(none);
            foreach (Rem_Input_Config c in ri)
            {
                // The config's own object is renamed, filled and added, so the device list and the
                // config share that same object.
                Rem_Input inp = c.RemInput;
                if (inp.Idx < InputNames.Length)
                {
                    inp.InputName = InputNames[inp.Idx];
                }
                // Count 3 on an input with no channels adds channels named 1, 2 and 3, with the
                // channel title NUMBER unless one was set; inputs that built their own channels
                // keep them.
                if (c.Count > 0 && inp.Ch.Count == 0)
                {
                    if (inp.ChName == "") { inp.ChName = "NUMBER"; }
                    for (int i = 0; i < c.Count; i++)
                    {
                        Rem_Ch ch = new Rem_Ch();
                        ch.ChName = string.Format("{0}", i + 1);
                        inp.Ch.Add(ch);
                    }
                }
                Inputs.Add(inp);
            }

            Rem_Output noneOut = new Rem_OutputNone();
            noneOut.OutputName = OutputNames[0];
            Outputs.Add(noneOut);
            foreach (Rem_Output_Config c in ro)
            {
                Rem_Output op = c.RemOutput;
                if (op.Idx < OutputNames.Length)
                {
                    op.OutputName = OutputNames[op.Idx];
                }
                if (c.Count > 0 && op.Ch.Count == 0)
                {
                    if (op.ChName == "") { op.ChName = "NUMBER"; }
                    for (int i = 0; i < c.Count; i++)
                    {
                        Rem_Ch ch = new Rem_Ch();
                        ch.ChName = string.Format("{0}", i + 1);
                        op.Ch.Add(ch);
                    }
                }
                Outputs.Add(op);
            }
        }

        public static List<Rem_Device> GetDeviceList()
        {
            List<Rem_Device> list = new List<Rem_Device>();

            Rem_Device d = new Rem_Device(new List<Rem_Input_Config>(), new List<Rem_Output_Config>());
            d.Name = "NONE";
            list.Add(d);

            return list;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
