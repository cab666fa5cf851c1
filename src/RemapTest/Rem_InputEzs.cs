/*
 * Builds a two-level option tree for an input: four mode entries under a "MODE" subtitle, each
 * filled by the shared helper with its own eight state entries under a "STATE" subtitle.
 */
using System.Windows.Forms;


namespace Rensatix.RemapTest
{
    public class Rem_InputEzs:Rem_Input
    {

        public Rem_InputEzs():base(2)
        {


            Adv.SubTitle = "MODE";


            // Modes are added in the order State is, State is not, Direct is, Direct is not.
            Rem_Adv a=new Rem_Adv ();
            a.AdvName="State is";
            Adv.SubAdv.Add (a);
            // Each helper call creates new state objects, so the four modes never share entries.
            Rem_InputEzs_States (a);

            a=new Rem_Adv ();
            a.AdvName="State is not";
            Adv.SubAdv.Add(a);
            Rem_InputEzs_States(a);


            a=new Rem_Adv ();
            a.AdvName="Direct is";
            Adv.SubAdv.Add (a);
            Rem_InputEzs_States(a);


            a=new Rem_Adv ();
            a.AdvName="Direct is not";
            Adv.SubAdv.Add(a);
            Rem_InputEzs_States(a);


        }

        /// <summary>
        /// Sets the subtitle on the given entry and appends eight new states, from "Sabotage
        /// (short)" first to "Sabotage (open)" last; nothing is cleared, so a second call on one
        /// entry would append another eight.
        /// </summary>
        private void Rem_InputEzs_States (Rem_Adv a)
        {
            a.SubTitle="STATE";
            
            Rem_Adv b=new Rem_Adv ();
            b.AdvName = "Sabotage (short)";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Low Resistance";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Normal";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "High Resistance";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Alarm";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Failure";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Masking";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Sabotage (open)";
            a.SubAdv.Add(b);



        }


    }
}
