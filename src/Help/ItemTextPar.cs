/*
 * Holds a help paragraph pairing an item name with its description, and stores it as two XML child
 * elements of the same names.
 */
namespace Rensatix.Help {
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class ItemTextPar : ParBase {
        public string ItemName { get; set; }
        public string Description { get; set; }

        public override object[] CreateXContent() {
            List<object> l = new List<object> {
                new XElement("ItemName", ItemName),
                new XElement("Description", Description)
            };
            return l.ToArray();
        }

        public override void UpdateFromXContent(XElement x) {
            // Fails if either child element is missing; leading and trailing whitespace is trimmed
            // on read.
            ItemName = x.Element("ItemName").Value.Trim();
            Description = x.Element("Description").Value.Trim();
        }
    }
}
