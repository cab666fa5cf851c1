/*
 * A SelrovoTable titled "Inputs" whose rows are device input pins. AddRow and RemoveRow only add
 * rows to, or remove them from, the base Rows collection.
 */
using System.Collections.Generic;

namespace Rensatix.Selrovo
{
    public class SelrovoTable_DevInputs: SelrovoTable
    {
        public const string m_TabName = "Inputs";
        public SelrovoTable_DevInputs()
        {
            TabName = m_TabName;
        }

        public void AddRow(SelrovoRow_DevInput r)
        {
            Rows.Add(r);
        }

        public void RemoveRow(SelrovoRow_DevInput r)
        {
            this.Rows.Remove(r);
        }
    }
}
