/*
 * Input type that passes 4 to the Rem_Input base and builds a MODE option tree of Close, Open and
 * Direct. Only Direct carries the second ACTIVE level.
 */
using Rensatix.Devices;

namespace Rensatix.RemapTest
{
    public class Rem_InputExpcBin : Rem_Input
    {
        public Rem_InputExpcBin() : base(4)
        {

            Adv.SubTitle = "MODE";

            Rem_Adv a = new Rem_Adv(); a.AdvName = "Close"; Adv.SubAdv.Add(a);
            a = new Rem_Adv(); a.AdvName = "Open"; Adv.SubAdv.Add(a);
            a = new Rem_Adv(); a.AdvName = "Direct"; Adv.SubAdv.Add(a);
            // At this point a still refers to Direct, so ACTIVE and its two children hang under
            // Direct alone.
            a.SubTitle = "ACTIVE";
            Rem_Adv aa = new Rem_Adv(); aa.AdvName = "Closed"; a.SubAdv.Add(aa);
            aa = new Rem_Adv(); aa.AdvName = "Opened"; a.SubAdv.Add(aa);
            
            

        }
           
    }

    
}
