/*
 * Turns an XML string whose root holds "Source" elements into PowerSource objects keyed by Name. A
 * missing child element falls back to a default, so a Source holding only a Name gets Power 0,
 * both temperatures 0, PoeSupport false, Price 0 and Image "". Any parse, conversion or key
 * failure is shown in a message box and null is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Globalization;

namespace Rensatix.Details
{
    public class PowerSources
    {
        public static Dictionary<string, PowerSource> loadData(string sXmlData)
        {
            try
            {
                XElement xelement = XElement.Parse(sXmlData);
                // The query is deferred, so its conversions actually run inside ToDictionary and
                // their exceptions still land in the catch below.
                IEnumerable<PowerSource> PowerSource =
                    from el in xelement.Elements("Source")
                    select new PowerSource
                    {
                        Name = (string)el.Element("Name"),
                        Power = Convert.ToDouble((el.Element("Power") != null) ? el.Element("Power").Value : "0", CultureInfo.InvariantCulture),
                        MinTemperature = Convert.ToInt32((el.Element("MinTemperature") != null) ? el.Element("MinTemperature").Value : "0"),
                        MaxTemperature = Convert.ToInt32((el.Element("MaxTemperature") != null) ? el.Element("MaxTemperature").Value : "0"),
                        PoeSupport = Convert.ToBoolean((el.Element("PoeSupport") != null) ? el.Element("PoeSupport").Value : "false"),
                        Price = Convert.ToDouble((el.Element("Price") != null) ? el.Element("Price").Value : "0",CultureInfo.InvariantCulture),
                        Image = (el.Element("Image") != null)?(string)el.Element("Image").Attribute("src"):""
                    };

                // A duplicate or missing Name makes ToDictionary throw, which ends in the catch.
                return PowerSource.ToDictionary(x => x.Name);
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to load PowerSources data, Excetion:\n" + e.Message.ToString());
                return null;
            }
        }
    }
}
