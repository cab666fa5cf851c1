/*
 * Builds a spec sheet for a device element as an ordered list of name, value and description rows,
 * and renders it as RTF text. The constructor picks rows from the element's runtime type. It calls
 * the Add helpers in a fixed order, so rows run as basic data, ports, serial lines, digital I/O,
 * USB, power and temperature. Callers may append more rows with AddRow afterwards, then call
 * GetRtf, which writes the rows in list order.
 */
using Rensatix.Elements;
using Rensatix.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rensatix.Help
{
    /// <summary>
    /// One spec row; GetRtf writes Name, Value and Description into three tab-aligned columns.
    /// </summary>
    public class RowElementHelp
    {
        public String Name { get; set;  }
        public String Value { get; set;  }
        public String Description { get; set;  }
    }

    public class ElementHelp
    {
        private RowElementHelp rowHeader;
        /// <summary>
        /// Rows in insertion order; GetRtf emits them in exactly this order, and nothing here
        /// removes or sorts them.
        /// </summary>
        private List<RowElementHelp> Rows = new List<RowElementHelp>();

        public ElementHelp(Element el)
        {
            // An element that is not an IxnerenElement leaves Rows empty, so GetRtf then yields
            // only the RTF header and closing brace.
            if (el is IxnerenElement)
            {
                AddBasic (el as IxnerenElement);
            }else 
                return;

            if (el is SwitchElement)
            {
                // RS485 count is 1 for SwitchEElement types, but Switch2G018EElement is forced
                // back to 0 even though it passes the SwitchEElement test.
                bool have485;
                have485 = el is SwitchEElement;
                if (el is Switch2G018EElement) have485 = false;
                AddPorts(el as SwitchElement, !(el is Lan485Element));
                AddRs485(have485);
                // Exact runtime type comparison, unlike the is checks above: a subclass of one of
                // these six switch types gets no RS232 row.
                if (el.GetType().Equals(typeof(Switch200MRSE4Element)) ||
                    el.GetType().Equals(typeof(Switch200MRSE5Element)) ||
                    el.GetType().Equals(typeof(Switch200MRSE6Element)) ||
                    el.GetType().Equals(typeof(Switch2GRSE4Element)) ||
                    el.GetType().Equals(typeof(Switch2GRSE5Element)) ||
                    el.GetType().Equals(typeof(Switch2GRSE6Element)))
                {
                    AddRs232(true);
                }
            }
            else if (el is Lan485Element)
            {
                AddRs485(true);
            }

            // Digital input and output counts default to 0; e.g. a SwitchEElement other than
            // Switch2G018EElement gives DI 2x and DO 1x.
            int i = 0;
            int o = 0;
            if (el is SwitchEElement)
            {
                if (el is Switch2G018EElement)
                {

                }
                else
                {
                    i = 2; o = 1;
                }
            }
            // Checked after the switch test, so for an element matching both tests, the Lan485
            // counts of 2 and 2 win.
            if (el is Lan485Element)
            {
                i = 2; o = 2;
            }
            AddInOut(i, o);

            // b is reset before each feature so one flag never carries into the next row group;
            // USB and extended temperature apply to SwitchEElement or Lan485Element, while 48VDC
            // applies only to SwitchEElement.
            bool b;
            b = false;
            b |= el is SwitchEElement;
            b |= el is Lan485Element;
            AddUsb(b);

            b = false;
            b |= el is SwitchEElement;            
            AddVoltagePower(b);

            b = false;
            b |= el is SwitchEElement;
            b |= el is Lan485Element;
            AddTemperature(b);
        }

        protected void AddBasic(IxnerenElement el)
        {
            AddRow(String.Format("Name"), String.Format("{0}", el.DeviceProduct.GetEnumString()), String.Format(""));
            AddRow(String.Format("Code"), String.Format("???"), String.Format(""));
            AddRow(String.Format("Managed"), String.Format("YES"), String.Format(""));
        }

        protected void AddPorts(SwitchElement el, bool hasPoe)
        {           
            // Fibre count sums the 1000X and 100Fx ports; e.g. 2 and 1 give 3x, and the
            // description then joins both speed labels with no separator.
            AddRow(String.Format("FO port"), String.Format("{0}x", el.TotalPort1000X + el.TotalPort100Fx), String.Format("{0}{1}", el.TotalPort1000X > 0 ? "2Gpbs" : "", el.TotalPort100Fx > 0 ? "200Mbps" : ""));
            AddRow(String.Format("GE port"), String.Format("{0}x", el.TotalPort1000T), String.Format(""));
            AddRow(String.Format("FE port"), String.Format("{0}x", el.TotalPort100Tx), String.Format(hasPoe ? "PoE 15.4W" : ""));
        }

        protected void AddRs485(bool has485)
        {
            AddRow(String.Format("RS485"), String.Format("{0}x", has485 ? 1 : 0), String.Format("1.2 - 57.600kbps"));
        }

        protected void AddRs232(bool has232)
        {
            AddRow(String.Format("RS232"), String.Format("{0}x", has232 ? 1 : 0), String.Format("1.2 - 57.600kbps"));
        }

        protected void AddInOut(int tIn, int tOut)
        {
            AddRow(String.Format("DI"), String.Format("{0}x", tIn), String.Format("NC/NO TTL"));
            AddRow(String.Format("DO"), String.Format("{0}x", tOut), String.Format("100V/3A"));
        }

        protected void AddUsb(bool hasUsb)
        {
            AddRow(String.Format("USB"), String.Format(hasUsb ? "YES" : "NO"), String.Format(""));
        }

        /// <summary>
        /// Adds six rows; the PoE note sits on the 48VDC row when 48VDC is supported and on the
        /// 24VDC and 24VAC rows otherwise.
        /// </summary>
        protected void AddVoltagePower(bool has48VDC)
        {
            AddRow(String.Format("12VDC"), String.Format("YES"), String.Format(""));
            AddRow(String.Format("24VDC"), String.Format("YES"), String.Format(has48VDC ? "" : "PoE"));
            AddRow(String.Format("48VDC"), String.Format(has48VDC ? "YES" : "NO"), String.Format(has48VDC ? "PoE" : ""));
            AddRow(String.Format("12VAC"), String.Format("YES"), String.Format(""));
            AddRow(String.Format("24VAC"), String.Format("YES"), String.Format(has48VDC ? "" : "PoE"));
            AddRow(String.Format("Power"), String.Format("5W"), String.Format(""));
        }

        protected void AddTemperature(bool HasExtend)
        {
            // The extended range raises only the upper limit, from +60C to +70C.
            var c = HasExtend ? String.Format("-40C +70C") : String.Format("-40C +60C");
            AddRow(String.Format("Temp."), c, String.Format(""));       
        }

        public void AddRow ( String name, String val, String desc)
        {
            RowElementHelp r = new RowElementHelp();
            r.Name = name;
            r.Value = val;
            r.Description = desc;
            Rows.Add(r);
        }

        /// <summary>
        /// Stores the caller's own object, so later changes to r show up in GetRtf output.
        /// </summary>
        public void AddRow(RowElementHelp r)
        {
            Rows.Add(r);
        }

        public RowElementHelp Header
        {
            get { return rowHeader; }
            set { rowHeader = value; }
        }

        /// <summary>
        /// Produces a minimal RTF document with a four-font table and a three-entry colour table,
        /// then one paragraph per row in Arial at 9 point, since fs counts half points. Tab stops
        /// at 1200 and 2400 twips line up Value and Description as columns.
        /// </summary>
        public String GetRtf()
        {
            StringBuilder x = new StringBuilder();
            x.Append("{\\rtf1\\ansi\\deff0");
            x.Append("{\\fonttbl");
            x.Append("{\\f0 \\fmodern Times New Roman;}");
            x.Append("{\\f1 \\fswiss Arial;}");
            x.Append("{\\f2 \\fmodern Courier New;}");
            x.Append("{\\f3 \\ftech Symbol;}");
            x.Append("}");
            x.Append("{\\colortbl");
            x.Append("\\red0\\green0\\blue230;");
            x.Append("\\red250\\green0\\blue0;");
            x.Append("\\red0\\green250\\blue0;");
            
            x.Append("}");
            x.Append("\\viewkind4\\uc1\\pard\\lang1029");
            x.Append("\\f1 \\fs18 \\cf0");            
            foreach (var r in Rows)
            {
                x.Append(String.Format("\\par \\li50 {0} \\tx1200\\tab {1} \\tx2400\\tab {2}", r.Name, r.Value, r.Description));
            }
           
            // Closes the outer group opened by the rtf1 header.
            x.Append(" }");
            return x.ToString();
        }
    }
}
