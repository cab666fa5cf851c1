/*
 * Data model for a remapping test. Inputs and outputs each carry a numeric index, a channel list,
 * a channel label and a tree of advanced options. Two subclasses fill these in with fixed presets.
 */
using System.Collections.Generic;
using ZedGraph;
using System.Windows.Forms;
using System.Management;
using System.Timers;

namespace Rensatix.RemapTest
{
    public class Rem_Input
    {
        public int Idx;
        public string InputName = "IN";
        public List<Rem_Ch> Ch = new List<Rem_Ch>();
        public string ChName = "";
        public Rem_Adv Adv = new Rem_Adv();

        public Rem_Input(int index)
        {
            Idx = index;
        }

        /// <summary>
        /// Returns the name so that list controls display it.
        /// </summary>
        public override string ToString()
        {
            return InputName;
        }
    }

    public class Rem_Input_Config
    {
        public Rem_Input RemInput;
        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public int Count;

        public Rem_Input_Config(Rem_Input ri, int count)
        {
            RemInput = ri;
            Count = count;
        }
    }

    /// <summary>
    /// Input fixed at index 3 with 999 channels named "1" to "999" from i + 1, labelled ID.
    /// </summary>
    public class Rem_InputEthBin : Rem_Input
    {
        public Rem_InputEthBin()
            : base(3)
        {
            ChName = "ID";
            for (int i = 0; i < 999; i++)
            {
                Rem_Ch ch = new Rem_Ch();
                ch.ChName = string.Format("{0}", i + 1);
                this.Ch.Add(ch);
            }
        }
    }
        
    public class Rem_Output
    {
        /// <summary>
        /// Has no default, so ToString returns null until it is set.
        /// </summary>
        public string OutputName;
        public int Idx;
        public List<Rem_Ch> Ch = new List<Rem_Ch>();
        public string ChName = "";
        public Rem_Adv Adv = new Rem_Adv();

        public Rem_Output(int index)
        {
            Idx = index;
        }

        public override string ToString()
        {
            return OutputName;
        }
    }

    /// <summary>
    /// Output fixed at index 8 whose MODE option holds five sub-options, added in the order below.
    /// </summary>
    public class Rem_OutputSelrovo : Rem_Output
    {
        public Rem_OutputSelrovo()
            : base(8)
        {
            Adv.SubTitle = "MODE";
            
            Rem_Adv adv = new Rem_Adv();
            adv.AdvName = "Set only";
            Adv.SubAdv.Add(adv);

            adv = new Rem_Adv();
            adv.AdvName = "Reset only";
            Adv.SubAdv.Add(adv);

            adv = new Rem_Adv();
            adv.AdvName = "Set/Reset";
            Adv.SubAdv.Add(adv);

            adv = new Rem_Adv();
            adv.AdvName = "Reset/Set";
            Adv.SubAdv.Add(adv);

            adv = new Rem_Adv();
            adv.AdvName = "Write value";
            Adv.SubAdv.Add(adv);
        }
    }
}
