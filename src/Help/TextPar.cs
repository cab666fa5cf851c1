/*
 * Holds a plain-text help paragraph, stored as a single Text XML element and read back with
 * surrounding whitespace trimmed.
 */
namespace Rensatix.Help {
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class TextPar : ParBase {
        public string Text { get; set; }

        public override object[] CreateXContent() {
            List<object> l = new List<object> {new XElement("Text", Text)};
            return l.ToArray();
        }

        public override void UpdateFromXContent(XElement x) {
            Text = x.Element("Text").Value.Trim();
        }
    }
}
