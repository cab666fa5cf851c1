/*
 * Two data classes return their name from ToString, so list-style displays show that name. Rem_Adv
 * can hold child entries in SubAdv, which forms a tree.
 */
using System.Collections.Generic;

namespace Rensatix.RemapTest
{
    public class Rem_Adv
    {
        public string AdvName = "ADV";
        public string SubTitle = "";
        public List<Rem_Adv> SubAdv = new List<Rem_Adv>();

        public override string ToString()
        {
            return AdvName;
        }
    }


    public class Rem_Ch
    {
        public string ChName = "ADV";

        public override string ToString()
        {
            return ChName;
        }
    }
}
