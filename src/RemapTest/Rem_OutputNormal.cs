/*
 * Output built with base argument 1 that adds no channels itself and offers the same MODE choice
 * as the EthBin output: Set only, Reset only, Set/Reset or Reset/Set.
 */
namespace Rensatix.RemapTest
{
    public class Rem_OutputNormal : Rem_Output
    {
        public Rem_OutputNormal()
            : base(1)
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
        }
    }
}
