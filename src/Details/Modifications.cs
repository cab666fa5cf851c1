/*
 * Parses an XML string of Modification elements into a dictionary keyed by each element's name
 * attribute. Each entry holds the source names listed under its Sources/Poe and Sources/NonPoe
 * children. Any parse or build failure is reported in a message box and yields null instead of a
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Rensatix.Details
{
    public class Modifications
    {
        public static Dictionary<string, CategoryModification> loadData(string sXmlData)
        {
            Dictionary<string, CategoryModification> d;

            try
            {
                XElement elm = XElement.Parse(sXmlData);
                //parse data
                IEnumerable<CategoryModification> ss = from n in elm.Elements("Modification")
                                                       select new CategoryModification
                                                       {
                                                           // An element without Sources gets two empty lists.
                                                           // When Sources is present, both Poe and NonPoe must
                                                           // exist, since a missing one throws a
                                                           // NullReferenceException that lands in the catch.
                                                           Name = (String)n.Attribute("name"),
                                                           poeSources = (n.Element("Sources") == null ? new List<string>() : (from nn in n.Element("Sources").Element("Poe").Elements("Source") select (String)nn.Attribute("name")).ToList()),
                                                           nonPoeSources = (n.Element("Sources") == null ? new List<string>() : (from nn in n.Element("Sources").Element("NonPoe").Elements("Source") select (String)nn.Attribute("name")).ToList()),
                                                           
                                                       };


                //create dictionry
                d = ss.ToDictionary(x => x.Name);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Failed to load Modifications data, Excetion:\n" + ex.Message.ToString());
                d = null;
            }
            return d;
        }



    }


}
