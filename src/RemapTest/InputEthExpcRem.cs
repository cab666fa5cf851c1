
namespace Rensatix.RemapTest
{
    public class Rem_Line
    {
        public Rem_Line()
        {
            
        }
    }

    public class Rem_InputTemp : Rem_Input
    {
        /// <summary>
        /// Temperature input: Direct, or a comparison (&gt; or &lt;=) against a value from 90 down
        /// to -40 C, with 131 values for each.
        /// </summary>
        public Rem_InputTemp()
            : base(0)
        {
            Adv.SubTitle = "MODE";
            Rem_Adv adv;
            adv = new Rem_Adv();
            adv.AdvName = "Direct";
            Adv.SubAdv.Add(adv);

            adv = new Rem_Adv();
            adv.AdvName = ">";
            Adv.SubAdv.Add(adv);
            // SubTitle is set after adding. The list holds the same object, so the change still
            // shows.
            adv.SubTitle = "VALUE [C]";
            for (int i = 90; i >= -40; i--)
            {
                Rem_Adv adv2 = new Rem_Adv();
                adv2.AdvName = string.Format("{0}", i);
                adv.SubAdv.Add(adv2);
            }

            adv = new Rem_Adv();
            adv.AdvName = "<=";
            Adv.SubAdv.Add(adv);
            adv.SubTitle = "VALUE [C]";
            for (int i = 90; i >= -40; i--)
            {
                Rem_Adv adv2 = new Rem_Adv();
                adv2.AdvName = string.Format("{0}", i);
                adv.SubAdv.Add(adv2);
            }
        }
    }

    public class Rem_InputEthExpc : Rem_Input
    {
        public Rem_InputEthExpc()
            : base(0)
        {
            ChName = "ADRESS";
            // Addresses 1–999, labeled from one.
            for (int i = 0; i < 999; i++)
            {
                Rem_Ch ch = new Rem_Ch();
                ch.ChName = string.Format("{0}", i + 1);
                Ch.Add(ch);
            }

            Adv.SubTitle = "INPUT";
            // 18 input options in total: IN1-6, then IN1 to IN6, TAMPER and ACTIVE, each with NC
            // before NO.
            for (int i = 0; i < 2; i++)
            {
                Rem_Adv adv = new Rem_Adv();
                adv.AdvName = string.Format("IN1-6 {1}", i + 1, i == 0 ? "NC" : "NO");
                Adv.SubAdv.Add(adv);
            }

            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < 2; i++)
                {
                    Rem_Adv adv = new Rem_Adv();
    
                    switch (j)
                    {
                        case 6: //tamper
                            adv.AdvName = string.Format("TAMPER {1}", i + 1, i == 0 ? "NC" : "NO");
                            break;
                        case 7: //active
                            adv.AdvName = string.Format("ACTIVE {1}", i + 1, i == 0 ? "NC" : "NO");
                            break;
                        default:
                            adv.AdvName = string.Format("IN{1} {2}", i + 1, j + 1, i == 0 ? "NC" : "NO");
                            break;
                    }
                    Adv.SubAdv.Add(adv);
                }
            }
        }
    }
}
