/*
 * Stores and loads help pages as XML, keyed by the current UI culture's two-letter language code.
 * Built-in pages come from a string resource. LoadXDocument overlays any pages from the local help
 * file that SavePage writes, so locally saved pages replace built-in ones with the same key. Each
 * help line is saved with its type's full name so LoadPage can recreate it by reflection.
 */
using Rensatix.Help;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Resources;
using Rensatix.Resources;
using System.Threading;

namespace Rensatix.Resources
{
    public class HelpPages
    {
        public static void SavePage(PageHelp ph)
        {
            // Relative path, so the file lives in the process's current directory, e.g.
            // help_en.xml for an English UI.
            String filePath = String.Format ("help_{0}.xml", Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            XElement an = null;
            XDocument xdoc = null;
            try
            {
                xdoc = XDocument.Load(filePath);
                an = xdoc.Element("HelpPages");
            }
            catch {
                 an = new XElement("HelpPages");
                 xdoc = new XDocument(an);
            }
            // Keys match exactly, without trimming; more than one match makes Single throw.
            var pags = an.Elements("Page").Where(p => p.Attribute("key").Value.Equals(ph.Key));
            if (pags.Count() > 0)
            {
                var pp = pags.Single();                
                // ReplaceAll also drops the old attributes, which is why CreateXContent adds the
                // key attribute again.
                pp.ReplaceAll(CreateXContent(ph));
            }
            else
            {
                var pg = new XElement("Page");
                pg.Add(CreateXContent(ph));
                an.Add(pg);
            }
            xdoc.Save(filePath);
        }

        public static object[] CreateXContent(PageHelp ph)
        {
            var contents = new List<object>();
            contents.Add(new XAttribute("key", ph.Key));
            contents.Add(new XElement("Title", ph.Title));

            var xLines = new XElement("Lines");
            foreach (var line in ph.Lines)
            {
                var xl = new XElement("Line", line.CreateXContent());
                // LoadPage passes this name to Type.GetType, which resolves a name without an
                // assembly part only in the calling assembly or mscorlib.
                xl.Add(new XAttribute("type", line.GetType().FullName));
                xLines.Add(xl);
            }
            contents.Add(xLines);
            return contents.ToArray();            
        }

        public static XDocument LoadXDocument()
        {
            String resource = String.Format("help_{0}", Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            XDocument doc = null;
            String fileContent = HelpFiles.ResourceManager.GetString(resource);
            // No resource for this language means no help at all; the local file is then never
            // read.
            if (fileContent == null) return null;
            TextReader tr = new StringReader(fileContent);
            doc = XDocument.Load(tr);
            // Any exception here, e.g. a missing local file, is swallowed, and the built-in
            // document is returned, possibly already partly merged.
            try
            {
                String filePath = String.Format("{0}.xml", resource);
                XDocument pdoc = null;
                pdoc = XDocument.Load(filePath);
                var root = doc.Element("HelpPages");
                var proot = pdoc.Element("HelpPages");
                foreach (var p in proot.Elements("Page"))
                {
                    // Local keys are trimmed before comparison, but built-in keys are not.
                    var k = p.Attribute("key").Value.Trim();
                    var pags = root.Elements("Page").Where(pp => pp.Attribute("key").Value.Equals(k));
                    if (pags.Count() > 0)
                    {
                        var pag = pags.Single();
                        pag.Remove();
                    }
                    root.Add(p);
                }
                // The merged result is written to a separate _full file on every call.
                doc.Save(String.Format("{0}_full.xml", resource));
            }
            catch { }
            return doc;
        }

        public static String [] GetKeys()
        {
            var doc = LoadXDocument();
            if (doc == null) return null;
            var lst = new List<String>();
            var an = doc.Element("HelpPages");
            var ns = an.Elements("Page");
            foreach (var n in ns)
            {
                // Keys are trimmed here, while LoadPage compares untrimmed keys.
                var key = n.Attribute("key").Value.Trim();
                lst.Add(key);
            }
            return lst.ToArray();
        }

        public static PageHelp LoadPage(String key)
        {
            // Each call reloads and re-merges the whole document, rewriting the _full file.
            var doc = LoadXDocument();
            if (doc == null) return null;
            var an = doc.Element("HelpPages");
            var tpages = an.Elements("Page").Where(p => p.Attribute("key").Value.Equals(key));
            if (tpages.Count() == 0)
                return null;
            var tpage = tpages.Single();
            var ph = new PageHelp();
            ph.Key = key;
            ph.Title = tpage.Element("Title").Value.Trim();
            foreach (var line in tpage.Element("Lines").Elements("Line"))
            {
                var s = line.Attribute ("type").Value.Trim();
                // Each line is rebuilt as a ParBase subclass through its parameterless
                // constructor, then fills itself from its XML element.
                var t = Type.GetType(s);
                var par = (ParBase)Activator.CreateInstance(t);
                par.UpdateFromXContent(line);
                ph.Lines.Add(par);
            }
            return ph;
        }
    }
}
