/*
 * Parses an XML string of Device elements into ItemDetail objects keyed by Name, each with its own
 * dictionary of ItemModification keyed by ModificationName. Input and Price are read with the
 * invariant culture and default to 0 when missing; temperatures default to 0. Any failure,
 * including a missing Poe or a duplicate device or modification name, shows a message box and
 * returns null, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Rensatix.Details
{
    class ItemDetails
    {
        public static Dictionary<string, ItemDetail> loadData(string sXmlData)
        {
            try
            {
                XElement xmlRoot = XElement.Parse(sXmlData);
                IEnumerable<ItemDetail> query = from e in xmlRoot.Elements("Device")
                                                select new ItemDetail
                                                {
                                                    // The explicit (bool) cast on Poe throws when that
                                                    // element is missing, so Poe is required for every
                                                    // device, unlike the other fields.
                                                    Name = (string)e.Element("Name"),
                                                    Poe = (bool)e.Element("Poe"),
                                                    Input = Convert.ToDouble(e.Element("Input") != null ? e.Element("Input").Value : "0", System.Globalization.CultureInfo.InvariantCulture),
                                                    MinTemperature = Convert.ToInt32(e.Element("MinTemperature") != null ? e.Element("MinTemperature").Value : "0"),
                                                    MaxTemperature = Convert.ToInt32(e.Element("MaxTemperature") != null ? e.Element("MaxTemperature").Value : "0"),
                                                    Modifications = e.Element("Modifications") == null ?
                                                        new Dictionary<string, ItemModification>() :
                                            (from m in e.Element("Modifications").Elements("Modification")
                                             select new ItemModification
                                             {
                                                 // Each accessory is taken from the "name" attribute
                                                 // of an Accessory child; an Accessory without that
                                                 // attribute adds a null entry. A missing Accessories
                                                 // element gives an empty list, and a missing
                                                 // Modifications element gives an empty dictionary.
                                                 ModificationName = (string)m.Element("Name"),
                                                 Image = (string)m.Element("Image"),
                                                 accessories = m.Element("Accessories") == null ?
                                                 new List<string>() :
                                             (from x in m.Element("Accessories").Elements("Accessory")
                                              select (string)x.Attribute("name")).ToList(),
                                                 Price = Convert.ToDouble(m.Element("Price") == null ? "0" : m.Element("Price").Value, System.Globalization.CultureInfo.InvariantCulture),
                                             }).ToDictionary(x => x.ModificationName),
                                                };

                // The inner ToDictionary runs for each device as this one runs, so a duplicate
                // modification name in any device also fails the whole load.
                return query.ToDictionary(x => x.Name);
                
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to load DeviceDetails data, Excetion:\n" + Ex.Message.ToString());
                return null;
            }
        }
    }
}
