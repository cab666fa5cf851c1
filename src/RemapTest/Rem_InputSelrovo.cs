/*
 * Builds a remap input tree under the MODE title, with the base constructed with 8, holding Close,
 * Open, Direct and Change in that order. Only Direct gets an ACTIVE sublevel, with Closed, Opened
 * and Value.
 */
using System;

namespace Rensatix.RemapTest
{
    /// <summary>
    /// Cloned from Rem_Input.cs.
    /// Remaps a SELROVO input, through the object SelrovoRowIoControl.cs
    /// </summary>
    public class Rem_InputSelrovo :
            Rem_Input
    {
        public Rem_InputSelrovo() : base(8)
        {
            /* Bip Adv --> Single-category, single-object */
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
            // adv still refers to Direct here, so the ACTIVE title and the next three entries
            // belong to Direct, not to Adv.
            adv.SubTitle = "ACTIVE";

            /* SelrovoMode-related objects - Active state */
            Rem_Adv Act = new Rem_Adv();
            Act.AdvName = "Closed";
            adv.SubAdv.Add(Act);
            Act = new Rem_Adv();
            Act.AdvName = "Opened";
            adv.SubAdv.Add(Act);
            Act = new Rem_Adv();
            Act.AdvName = "Value";
            adv.SubAdv.Add(Act);

            // Change is added to Adv after Direct's children and has no sublevel of its own.
            adv = new Rem_Adv();
            adv.AdvName = "Change";
            Adv.SubAdv.Add(adv);
        }
    }
}
