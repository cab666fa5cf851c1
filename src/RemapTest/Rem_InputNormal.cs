/*
 * Builds an input's option tree with three modes under "MODE"; only the last, "Direct", gets
 * sub-entries.
 */
using System.Windows.Forms;


namespace Rensatix.RemapTest
{
    public class Rem_InputNormal:Rem_Input
    {

        public Rem_InputNormal():base(1)
        {


            Adv.SubTitle = "MODE";
            

            Rem_Adv a=new Rem_Adv ();
            a.AdvName="Close";
            Adv.SubAdv.Add (a);


            a=new Rem_Adv ();
            a.AdvName="Open";
            Adv.SubAdv.Add (a);


            a=new Rem_Adv ();
            a.AdvName="Direct";
            Adv.SubAdv.Add(a);

    
              // a still refers to the Direct entry here, so "ACTIVE", "Closed" and "Opened" go to
              // it only.
              a.SubTitle="ACTIVE";

            Rem_Adv b=new Rem_Adv ();
            b.AdvName = "Closed";
            a.SubAdv.Add(b);

            b = new Rem_Adv();
            b.AdvName = "Opened";
            a.SubAdv.Add(b);






        }

        
    }
}
