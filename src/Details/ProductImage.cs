using System.Drawing;
using System.IO;
using System.Text;
using Rensatix.Resources;

namespace Rensatix.Details
{
    /// <summary>
    /// Product pictures named in the details data (e.g. "200M-0.1.4.E-IP65"), looked up in ProductImages
    /// </summary>
    public static class ProductImage
    {
        public static Image GetImage(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;

            // The exact name is tried first; the converted resource name is only the fallback.
            Image im = ProductImages.ResourceManager.GetObject(name, ProductImages.Culture) as Image;
            if (im != null) return im;

            return ProductImages.ResourceManager.GetObject(ResourceName(name), ProductImages.Culture) as Image;
        }

        // Resource names are the picture names with every character but letters and digits made '_', and '_' before a leading digit
        private static string ResourceName(string name)
        {
            // Only these four extensions are stripped. Any other suffix keeps its dot, which
            // becomes '_', so "200M-0.1.4.E-IP65" maps to "_200M_0_1_4_E_IP65".
            string ext = Path.GetExtension(name).ToLower();
            if (ext == ".png" || ext == ".jpg" || ext == ".bmp" || ext == ".gif")
                name = name.Substring(0, name.Length - ext.Length);

            StringBuilder sb = new StringBuilder();
            if (char.IsDigit(name[0])) sb.Append('_');
            foreach (char c in name)
            {
                sb.Append(char.IsLetterOrDigit(c) ? c : '_');
            }
            return sb.ToString();
        }
    }
}
