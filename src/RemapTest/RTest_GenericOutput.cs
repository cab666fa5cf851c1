/*
 * Builds fixed, nested option menus for three kinds of remap output. Each constructor passes a
 * number to the Rem_Output base, titles the root Adv level "MODE", and appends Rem_Adv options to
 * Adv.SubAdv in the order they should be listed. Some options get a SubTitle and their own child
 * list, either numbered entries made in a loop or a shared pair of values.
 */
using Rensatix.Elements;

namespace Rensatix.RemapTest
{
    public class Rem_OutputCamera : Rem_Output
    {
        /// <summary>
        /// The camera menu has four modes in this order: MOVE with presets 1 to 8, SET TEXT with
        /// texts 1 to 16, then HTTP GET CMD and HTTP PUT CMD with commands 1 to 8 each.
        /// </summary>
        public Rem_OutputCamera() : base(2)
        {
            Adv.SubTitle = "MODE";
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "MOVE";
                Adv.SubAdv.Add(opt);

                opt.SubTitle = "PRESET";
                for (int i = 0; i < 8; i++)
                {
                    Rem_Adv sub_op = new Rem_Adv();
                    // Child names are one-based, so the loop counter 0..7 produces the names "1"
                    // to "8".
                    sub_op.AdvName = string.Format("{0}",i+1);
                    opt.SubAdv.Add(sub_op);
                }
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "SET TEXT";
                Adv.SubAdv.Add(opt);

                opt.SubTitle = "TEXT";
                // Sixteen passes here give text entries "1" to "16", twice as many as the preset
                // and command lists.
                for (int i = 0; i < 16; i++)
                {
                    Rem_Adv sub_op = new Rem_Adv();
                    sub_op.AdvName = string.Format("{0}", i + 1);
                    opt.SubAdv.Add(sub_op);
                }
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "HTTP GET CMD";
                Adv.SubAdv.Add(opt);
                
                opt.SubTitle = "COMMAND";
                for (int i = 0; i < 8; i++)
                {
                    Rem_Adv sub_op = new Rem_Adv();
                    sub_op.AdvName = string.Format("{0}", i + 1);
                    opt.SubAdv.Add(sub_op);
                }
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "HTTP PUT CMD";
                Adv.SubAdv.Add(opt);
                
                opt.SubTitle = "COMMAND";
                for (int i = 0; i < 8; i++)
                {
                    Rem_Adv sub_op = new Rem_Adv();
                    sub_op.AdvName = string.Format("{0}", i + 1);
                    opt.SubAdv.Add(sub_op);
                }
            }
        }
    }


    public class Rem_OutputExpcBin : Rem_Output
    {
        /// <summary>
        /// Eight modes are added. The first four are leaves with no children. The four override
        /// modes each get a value list from the helper below.
        /// </summary>
        public Rem_OutputExpcBin() : base(4)
        {
            Adv.SubTitle = "MODE";
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Set only";
                Adv.SubAdv.Add(opt);
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Reset only";
                Adv.SubAdv.Add(opt);
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Set/Reset";
                Adv.SubAdv.Add(opt);
            }
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Reset/Set";
                Adv.SubAdv.Add(opt);
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Override On";
                Adv.SubAdv.Add(opt);
                // The helper is called after the option is added and fills that same option in
                // place, setting its subtitle and children.
                Rem_OutputExpcBin_OverrideValues(opt);
            }

            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Override Off";
                Adv.SubAdv.Add(opt);
                Rem_OutputExpcBin_OverrideValues(opt);
            }


            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Override On/Off";
                Adv.SubAdv.Add(opt);
                Rem_OutputExpcBin_OverrideValues(opt);
            }
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Override Off/On";
                Adv.SubAdv.Add(opt);

                Rem_OutputExpcBin_OverrideValues(opt);
            }
        }

        /// <summary>
        /// Titles the given option "OVERRIDE VALUE" and appends two new children, Set then Reset.
        /// Each call builds new child objects, so the override options do not share entries.
        /// </summary>
        private void Rem_OutputExpcBin_OverrideValues(Rem_Adv a)
        {
            a.SubTitle = "OVERRIDE VALUE";
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Set";
                a.SubAdv.Add(opt);
            }
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Reset";
                a.SubAdv.Add(opt);
            }
        }

    }

    public class Rem_OutputAudio : Rem_Output
    {
        public Rem_OutputAudio() : base(7)
        {
            Adv.SubTitle = "MODE";
            {
                Rem_Adv opt = new Rem_Adv();
                opt.AdvName = "Play";
                Adv.SubAdv.Add(opt);
                opt.SubTitle = "PRIO";
                // Play is the only mode. Its priority list uses the same one-based naming, so i
                // from 0 to 15 gives "1" to "16".
                for (int i = 0; i < 16; i++)
                {
                    Rem_Adv sub_op = new Rem_Adv();
                    sub_op.AdvName = string.Format("{0}", i + 1);
                    opt.SubAdv.Add(sub_op);
                }
            }
        }
    }
}
