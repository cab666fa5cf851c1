/*
 * Typed DataSet with two tables: Device, with an Id string and a Version int, and Program, with a
 * Page int and Data bytes. Each table builds its own row class, so the indexers and row properties
 * give typed access to the columns.
 */
using System;
using System.Data;

namespace Ixneren
{
    // Firmware file of the Pgm devices (fw{serial}.xml, fw2_*.xml): the target device and the pages to write.
    public class DataSet_Firmware : DataSet
    {
        public DataSet_Firmware()
        {
            DataSetName = "DataSet_Firmware";
            Device = new DeviceDataTable();
            // The table name is passed in because DataSet_Firmware32 reuses this class for two
            // tables with different names.
            Program = new ProgramDataTable("Program");
            // Tables are added in this order, so Tables[0] is Device and Tables[1] is Program.
            Tables.Add(Device);
            Tables.Add(Program);
        }

        public DeviceDataTable Device { get; private set; }

        public ProgramDataTable Program { get; private set; }

        public class DeviceDataTable : DataTable
        {
            public DeviceDataTable()
                : base("Device")
            {
                Columns.Add("Id", typeof(string));
                Columns.Add("Version", typeof(int));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public DeviceRow this[int index]
            {
                get { return (DeviceRow)Rows[index]; }
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder make NewRow, and rows loaded into this table,
            /// DeviceRow objects; the cast in the indexer relies on that.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DeviceRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DeviceRow(builder);
            }
        }

        public class DeviceRow : DataRow
        {
            internal DeviceRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Id
            {
                // Id has no null test: if the row holds DBNull here, this cast throws
                // InvalidCastException.
                get { return (string)this["Id"]; }
                set { this["Id"] = value; }
            }

            public int Version
            {
                // An empty Version holds DBNull, which makes this cast throw, so callers should
                // check IsVersionNull before reading it.
                get { return (int)this["Version"]; }
                set { this["Version"] = value; }
            }

            public bool IsVersionNull()
            {
                return IsNull("Version");
            }
        }

        // A page of code: its address and its bytes (base64 in the file).
        public class ProgramDataTable : DataTable
        {
            public ProgramDataTable(string name)
                : base(name)
            {
                Columns.Add("Page", typeof(int));
                Columns.Add("Data", typeof(byte[]));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ProgramRow this[int index]
            {
                get { return (ProgramRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(ProgramRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProgramRow(builder);
            }
        }

        public class ProgramRow : DataRow
        {
            internal ProgramRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Page
            {
                get { return (int)this["Page"]; }
                set { this["Page"] = value; }
            }

            public byte[] Data
            {
                get { return (byte[])this["Data"]; }
                set { this["Data"] = value; }
            }
        }
    }
}
