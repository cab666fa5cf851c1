/*
 * Output built with base argument 3. It has 999 channels under the title ID, numbered 1 to 999,
 * and a MODE choice of Set only, Reset only, Set/Reset or Reset/Set.
 */
namespace Rensatix.RemapTest
{
    public class Rem_OutputEthBin : Rem_Output
    {
        public Rem_OutputEthBin()
            : base(3)
        {
            ChName = "ID";
            // Because Ch is already filled, Rem_Device adds no numbered channels for this output
            // whatever its config Count.
            for (int i = 0; i < 999; i++)
            {
                Rem_Ch ch = new Rem_Ch();
                ch.ChName = string.Format("{0}", i + 1);
                Ch.Add(ch);
            }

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
