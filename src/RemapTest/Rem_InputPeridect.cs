/*
 * Builds a remap input tree under the PDS title, with the base constructed with 10. It adds 246
 * numbered entries under Adv, and each entry has a STATE level holding Alarm and Quiet.
 */
using System;

namespace Rensatix.RemapTest
{
    /// <summary>
    /// Cloned from Rem_Input.cs.
    /// </summary>
    public class Rem_InputPeridect : Rem_Input
    {
        public Rem_InputPeridect() : base(10)
        {
            /* Bip Adv --> Single-category, single-object */
            Adv.SubTitle = "PDS";
            Rem_Adv adv;

            int ix;
            // Names are one-based, so index 0 becomes "1" and index 245 becomes "246".
            for (ix = 0; ix < 246; ix++)
            {
                adv = new Rem_Adv();
                adv.AdvName = String.Format("{0}", ix + 1);
                Adv.SubAdv.Add(adv);

                Rem_InputPeridect_PDSValues(adv);
            }
        }

        void Rem_InputPeridect_PDSValues(Rem_Adv adv)
        {
            adv.SubTitle = "STATE";

            Rem_Adv Act = new Rem_Adv();
            Act.AdvName = "Alarm";
            adv.SubAdv.Add(Act);

            Act = new Rem_Adv();
            Act.AdvName = "Quiet";
            adv.SubAdv.Add(Act);
        }
    }
}
