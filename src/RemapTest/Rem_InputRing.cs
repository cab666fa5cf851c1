/*
 * Ring input whose advanced settings form a fixed tree, with a MODE choice of Close, Open or
 * Direct.
 */
namespace Rensatix.RemapTest
{
    public class Rem_InputRing : Rem_Input
    {
        public Rem_InputRing()
            : base(5)
        {
            Adv.SubTitle = "MODE";
            Rem_Adv adv = new Rem_Adv();
            adv.AdvName = "Close";
            Adv.SubAdv.Add(adv);
            adv = new Rem_Adv();
            adv.AdvName = "Open";
            Adv.SubAdv.Add(adv);
            adv = new Rem_Adv();
            adv.AdvName = "Direct";
            Adv.SubAdv.Add(adv);
            // adv now refers to the Direct node, so the ACTIVE choice of Closed or Opened hangs
            // only under Direct.
            adv.SubTitle = "ACTIVE";
            Rem_Adv adv1 = new Rem_Adv();
            adv1.AdvName = "Closed";
            adv.SubAdv.Add(adv1);
            adv1 = new Rem_Adv();
            adv1.AdvName = "Opened";
            adv.SubAdv.Add(adv1);
        }
    }
}
