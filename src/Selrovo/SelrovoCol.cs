/*
 * Holds the text of one table cell, which starts as an empty string rather than null.
 */
namespace Rensatix.Selrovo
{
    public class SelrovoCol
    {
        private string colText = "";

        public string ColText
        {
            get { return colText; }
            set { colText = value; }
        }
    }
}
