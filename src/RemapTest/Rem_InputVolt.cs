/*
 * Input type that passes 0 to the Rem_Input base and offers the MODE choices Direct, ">" and "<=",
 * where each comparison has its own VALUE [V] list.
 */
using Rensatix.Devices;

namespace Rensatix.RemapTest
{
    public class Rem_InputVolt : Rem_Input
    {
        public Rem_InputVolt() : base(0)
        {

            Adv.SubTitle = "MODE";

            Rem_Adv a = new Rem_Adv(); a.AdvName = "Direct"; Adv.SubAdv.Add(a);

            a = new Rem_Adv(); a.AdvName = ">"; Adv.SubAdv.Add(a);
            a.SubTitle = "VALUE [V]";
            // Counts 70 down to 1, so list index 0 is "70" and "65" is index 5; the row control
            // stores that index.
            for (int i = 70; i > 0; i--)
            {
                Rem_Adv aa = new Rem_Adv();
                aa.AdvName = string.Format("{0}", i);
                a.SubAdv.Add(aa);
            }

            a = new Rem_Adv(); a.AdvName = "<="; Adv.SubAdv.Add(a);
            a.SubTitle = "VALUE [V]";
            for (int i = 70; i > 0; i--)
            {
                Rem_Adv aa = new Rem_Adv();
                aa.AdvName = string.Format("{0}", i);
                a.SubAdv.Add(aa);
            }
        }
           
    }

    
}
