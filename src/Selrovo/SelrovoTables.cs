/*
 * A list of tables with change events, searched by name. GetTable returns the first table whose
 * TabName matches exactly and case-sensitively, or null when none does.
 */
using Rensatix.Tools;

namespace Rensatix.Selrovo
{
    public class SelrovoTables : CollectionBaseEvent<SelrovoTable>
    {
        public SelrovoTables()
        {
        }

        public SelrovoTable GetTable(string tabName)
        {
            foreach (SelrovoTable t in this)
            {
                if (t.TabName == tabName)
                    return t;
            }
            return null;
        }
    }
}
