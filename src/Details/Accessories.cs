/*
 * Parses an XML string of Accessory elements into ModificationAccessory objects keyed by Name. A
 * missing optional child falls back to 0, false or an empty string. Price and Input are read with
 * the invariant culture, so "12.5" parses the same in every locale. Any failure, such as bad XML,
 * a bad number or a duplicate name, shows a message box and returns null, so callers must check
 * for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Rensatix.Details
{
    class Accessories
    {
        public static Dictionary<string, ModificationAccessory> loadData(string sXmlData)
        {
            try
            {
                XElement xmlRoot = XElement.Parse(sXmlData);
                // The query is lazy: elements are only read when ToDictionary runs, which still
                // happens inside the try.
                IEnumerable<ModificationAccessory> query = from e in xmlRoot.Elements("Accessory")
                                                select new ModificationAccessory
                                                {
                                                    // A missing Name gives null, and ToDictionary then
                                                    // throws, since a dictionary key cannot be null.
                                                    Name = (string)e.Element("Name"),
                                                    Price = Convert.ToDouble(e.Element("Price") != null ? e.Element("Price").Value : "0", CultureInfo.InvariantCulture),
                                                    Image = e.Element("Image") != null ? (string)e.Element("Image") : "",
                                                    Radio = e.Element("Radio") != null ? Convert.ToBoolean(e.Element("Radio").Value) : false,
                                                    Input = Convert.ToDouble(e.Element("Input") != null ? e.Element("Input").Value : "0", CultureInfo.InvariantCulture),
                                                    MinTemperature = Convert.ToInt32(e.Element("MinTemperature") != null ? e.Element("MinTemperature").Value : "0"),
                                                    MaxTemperature = Convert.ToInt32(e.Element("MaxTemperature") != null ? e.Element("MaxTemperature").Value : "0"),
                                                    Details = e.Element("Details") != null ? Convert.ToBoolean(e.Element("Details").Value) : false,
                                                };

                // Two accessories with the same Name make ToDictionary throw, so the whole load
                // fails.
                return query.ToDictionary(x => x.Name);
                
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to load Accessories data, Excetion:\n" + Ex.Message.ToString());
                return null;
            }
        }
    }

}
