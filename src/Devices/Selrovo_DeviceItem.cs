/*
 * Wraps rows of the project's Selrovo devices table as simple items for display, and adds new rows
 * to that table. CreateList and Add both look up the table by the TabName of a fresh
 * SelrovoTable_Devices and then cast the result to that type.
 */
using System;
using System.Collections.Generic;

using Rensatix.Settings;
using Rensatix.Selrovo;

namespace Rensatix.Devices
{
    public class Selrovo_DeviceItem
    {
        public Int32 IdDev;
        public String DevProduct;
        public String Description;

        public String DisplayText
        {
            get
            {
                // Description comes first, so IdDev 7, DevProduct "X" and Description "Y" give "Y
                // [ID 7][X]".
                return String.Format("{2} [ID {0}][{1}]", IdDev, DevProduct, Description);
            }
        }

        public static Selrovo_DeviceItem[] CreateList(Project p)
        {
            List<Selrovo_DeviceItem> list = new List<Selrovo_DeviceItem>();

            SelrovoTable_Devices t = new SelrovoTable_Devices();
            t = (SelrovoTable_Devices)p.SelrovoTables.GetTable(t.TabName);

            for (Int32 i = 0; i < t.Rows.Count; i++)
            {
                Selrovo_DeviceItem d = new Selrovo_DeviceItem();

                // Int32.Parse throws if a row's SelrovoId is not a decimal integer. Product and
                // description are left empty rather than read from the row.
                d.IdDev = Int32.Parse((t.Rows[i] as SelrovoRow_Device).SelrovoId);
                d.DevProduct = "";
                d.Description = "";

                list.Add(d);
            }

            return list.ToArray();
        }

        public static void Add(Project p, Selrovo_DeviceItem d, String cid)
        {
            SelrovoTable_Devices t = new SelrovoTable_Devices();
            t = (SelrovoTable_Devices)p.SelrovoTables.GetTable(t.TabName);

            SelrovoRow_Device r = new SelrovoRow_Device();

            r.SelrovoId = d.IdDev.ToString();
            r.SelrovoProduct = d.DevProduct;
            // The item's Description is not stored; every added row gets this fixed text instead.
            r.SelrovoDescription = "not implemented";
            r.ConnId = cid;

            t.AddRow(r);
        }
    }
}
