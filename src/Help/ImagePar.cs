/*
 * Image help paragraph that round-trips through XML: CreateXContent writes an Image and a
 * ShowInRensatix element, and UpdateFromXContent rebuilds both from them.
 */
namespace Rensatix.Help {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Xml.Linq;

    /// <summary>
    /// Picture paragraph; the image is saved as base64 PNG.
    /// ShowInRensatix = false keeps it for the exported HTML only.
    /// </summary>
    public class ImagePar : ParBase {
        public Image Image { get; set; }
        public bool ShowInRensatix { get; set; }

        public override object[] CreateXContent() {
            // A null Image is written as an empty element, and UpdateFromXContent turns that back
            // into null.
            string data = "";
            if (Image != null) {
                using (MemoryStream ms = new MemoryStream()) {
                    Image.Save(ms, ImageFormat.Png);
                    data = Convert.ToBase64String(ms.ToArray());
                }
            }
            List<object> l = new List<object> {
                new XElement("Image", data),
                new XElement("ShowInRensatix", ShowInRensatix)
            };
            return l.ToArray();
        }

        public override void UpdateFromXContent(XElement x) {
            string data = x.Element("Image").Value.Trim();
            // The stream is left open on purpose: an Image loaded with Image.FromStream needs its
            // stream for as long as the image is used.
            Image = data.Length > 0 ? Image.FromStream(new MemoryStream(Convert.FromBase64String(data))) : null;
            // XElement writes a bool as true or false, which bool.Parse reads back; any other text
            // in this element throws FormatException.
            ShowInRensatix = bool.Parse(x.Element("ShowInRensatix").Value.Trim());
        }
    }
}
