/*
 * Input built with base argument 6 that offers a MODE choice of Lost, Found or Direct; the Direct
 * entry carries its own ACTIVE sub-choice of Lost or Found.
 */
namespace Rensatix.RemapTest
{
    public class Rem_InputWdg : Rem_Input
    {
        public Rem_InputWdg()
            : base(6)
        {
            Adv.SubTitle = "MODE";
            Rem_Adv adv = new Rem_Adv();
            adv.AdvName = "Lost";
            Adv.SubAdv.Add(adv);
            adv = new Rem_Adv();
            adv.AdvName = "Found";
            Adv.SubAdv.Add(adv);
            adv = new Rem_Adv();
            adv.AdvName = "Direct";
            Adv.SubAdv.Add(adv);
            // adv still refers to the Direct entry, so the ACTIVE level hangs under Direct rather
            // than under MODE.
            adv.SubTitle = "ACTIVE";
            Rem_Adv adv1 = new Rem_Adv();
            adv1.AdvName = "Lost";
            adv.SubAdv.Add(adv1);
            adv1 = new Rem_Adv();
            adv1.AdvName = "Found";
            adv.SubAdv.Add(adv1);
        }
    }
}
