/*
 * Help paragraph that describes a checkbox item and what its true and false states mean.
 * CreateXContent writes three child elements, and UpdateFromXContent reads the same names back,
 * trimmed.
 */
namespace Rensatix.Help {
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class CheckboxPar : ParBase {
        public string ItemName { get; set; }
        public string DescTrue { get; set; }
        public string DescFalse { get; set; }

        public override object[] CreateXContent() {
            List<object> l = new List<object> {
                new XElement("ItemName", ItemName),
                new XElement("DescTrue", DescTrue),
                new XElement("DescFalse", DescFalse)
            };
            return l.ToArray();
        }

        public override void UpdateFromXContent(XElement x) {
            // All three elements must be present: a missing one makes Element return null, and
            // reading Value then throws.
            ItemName = x.Element("ItemName").Value.Trim();
            DescTrue = x.Element("DescTrue").Value.Trim();
            DescFalse = x.Element("DescFalse").Value.Trim();
        }
    }
}
