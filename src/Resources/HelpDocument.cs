/*
 * Reads every Page of a HelpPages XML file into PageHelp objects, rebuilding each Line as the
 * ParBase subclass named by its type attribute. It then writes one HTML file per page plus
 * index.html into a directory. ExportHtmlToDir uses whatever pages the last LoadFile left, and
 * none before any load. All text passes through Html, and images are saved as PNG files beside the
 * pages.
 */
using Rensatix.Help;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Rensatix.Resources
{
    /// <summary>
    /// A whole help file (HelpPages format) exported as HTML pages with an index.
    /// </summary>
    public class HelpDocument
    {
        private List<PageHelp> pages = new List<PageHelp>();

        public void LoadFile(String fileName)
        {
            // Clearing first makes a second load replace the pages instead of appending to them.
            pages.Clear();
            XDocument doc = XDocument.Load(fileName);
            foreach (var p in doc.Element("HelpPages").Elements("Page"))
            {
                var ph = new PageHelp();
                // A page without key, Title or Lines, or a line without type, throws a
                // NullReferenceException on the missing element.
                ph.Key = p.Attribute("key").Value.Trim();
                ph.Title = p.Element("Title").Value.Trim();
                foreach (var line in p.Element("Lines").Elements("Line"))
                {
                    // Type.GetType resolves an assembly-qualified name or a type reachable from
                    // here; an unresolved name gives null, and CreateInstance then throws, as the
                    // cast does for a type that is not a ParBase.
                    var t = Type.GetType(line.Attribute("type").Value.Trim());
                    var par = (ParBase)Activator.CreateInstance(t);
                    par.UpdateFromXContent(line);
                    ph.Lines.Add(par);
                }
                pages.Add(ph);
            }
        }

        public void ExportHtmlToDir(String dir)
        {
            Directory.CreateDirectory(dir);

            var index = new StringBuilder();
            index.AppendLine("<html><head><meta charset=\"utf-8\"/><title>Rensatix</title></head><body><ul>");
            for (int i = 0; i < pages.Count; i++)
            {
                // Files are named by position (page0.html, page1.html and so on), so the names
                // follow load order, not the keys.
                String fileName = String.Format("page{0}.html", i);
                File.WriteAllText(Path.Combine(dir, fileName), CreatePageHtml(dir, i, pages[i]), Encoding.UTF8);
                // A page with an empty title is listed in the index by its key.
                index.AppendFormat("<li><a href=\"{0}\">{1}</a></li>", fileName, Html(pages[i].Title.Length > 0 ? pages[i].Title : pages[i].Key));
                index.AppendLine();
            }
            index.AppendLine("</ul></body></html>");
            File.WriteAllText(Path.Combine(dir, "index.html"), index.ToString(), Encoding.UTF8);
        }

        private String CreatePageHtml(String dir, int idx, PageHelp ph)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("<html><head><meta charset=\"utf-8\"/><title>{0}</title></head><body>", Html(ph.Title));
            sb.AppendLine();
            sb.AppendFormat("<h1>{0}</h1>", Html(ph.Title));
            sb.AppendLine();
            int img = 0;
            foreach (ParBase pb in ph.Lines)
            {
                // Paragraph types with no branch below add only a newline to the page.
                if (pb is TextPar)
                {
                    sb.AppendFormat("<p>{0}</p>", Html((pb as TextPar).Text));
                }
                else if (pb is ItemTextPar)
                {
                    sb.AppendFormat("<p><b>{0}</b><br/>{1}</p>", Html((pb as ItemTextPar).ItemName), Html((pb as ItemTextPar).Description));
                }
                else if (pb is CheckboxPar)
                {
                    CheckboxPar cp = pb as CheckboxPar;
                    // The true and false descriptions are shown after checked and unchecked
                    // ballot-box characters.
                    sb.AppendFormat("<p><b>{0}</b></p><ul><li>&#9745; {1}</li><li>&#9744; {2}</li></ul>", Html(cp.ItemName), Html(cp.DescTrue), Html(cp.DescFalse));
                }
                else if (pb is ImagePar)
                {
                    ImagePar ip = pb as ImagePar;
                    // An image paragraph without an image writes nothing, not even the newline,
                    // and does not use up an image number.
                    if (ip.Image == null) continue;
                    // Images are numbered per page: the second image on page 3 is saved as
                    // page3_1.png.
                    String imgName = String.Format("page{0}_{1}.png", idx, img++);
                    ip.Image.Save(Path.Combine(dir, imgName), ImageFormat.Png);
                    sb.AppendFormat("<p><img src=\"{0}\"/></p>", imgName);
                }
                sb.AppendLine();
            }
            sb.AppendLine("<p><a href=\"index.html\">index</a></p></body></html>");
            return sb.ToString();
        }

        private static String Html(String s)
        {
            // Null counts as empty, and newlines become line breaks after encoding so the inserted
            // tags are not escaped.
            return WebUtility.HtmlEncode(s ?? "").Replace("\n", "<br/>");
        }
    }
}
