/*
 * A table row that creates its fixed number of empty cells up front, so subclasses can index Cols
 * directly. Cols is left out of XML serialization.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Rensatix.Selrovo
{
    public class SelrovoRow
    {
        private List<SelrovoCol> cols = new List<SelrovoCol>();

        public SelrovoRow(int count)
        {
            for (int i = 0; i < count; i++)
            {
                cols.Add(new SelrovoCol());
            }
        }

        [XmlIgnore]
        public List<SelrovoCol> Cols
        {
            get { return cols; }
        }
    }
}
