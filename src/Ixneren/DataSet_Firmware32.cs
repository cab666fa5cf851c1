/*
 * Typed DataSet with a Config table and two page tables. Config has eight int columns plus a
 * BusData byte array. Program and ProgramFpga are both built from
 * DataSet_Firmware.ProgramDataTable, so CPU pages and FPGA pages share one row layout of Page and
 * Data. The tables are added in the order Config, Program, ProgramFpga.
 */
using System;
using System.Data;

namespace Ixneren
{
    // Firmware file of the 32-bit devices (fw32_*.xml): the flash layout, the CPU pages and the FPGA pages.
    public class DataSet_Firmware32 : DataSet
    {
        public DataSet_Firmware32()
        {
            DataSetName = "DataSet_Firmware32";
            Config = new ConfigDataTable();
            // The same class is used for both page tables, but a DataSet rejects two tables with
            // the same name, so the names passed here must stay distinct.
            Program = new DataSet_Firmware.ProgramDataTable("Program");
            ProgramFpga = new DataSet_Firmware.ProgramDataTable("ProgramFpga");
            Tables.Add(Config);
            Tables.Add(Program);
            Tables.Add(ProgramFpga);
        }

        public ConfigDataTable Config { get; private set; }

        public DataSet_Firmware.ProgramDataTable Program { get; private set; }

        public DataSet_Firmware.ProgramDataTable ProgramFpga { get; private set; }

        public class ConfigDataTable : DataTable
        {
            public ConfigDataTable()
                : base("Config")
            {
                // The columns are created in the order of this list. Each name must match the
                // string that its ConfigRow property indexes, or that property throws when it is
                // used.
                foreach (string name in new string[] { "CpuSize", "FpgaSize", "FpgaMode", "BusMode", "BusDevAddr", "BusAddrSize", "BusAddr", "BusDataSize" })
                {
                    Columns.Add(name, typeof(int));
                }
                Columns.Add("BusData", typeof(byte[]));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ConfigRow this[int index]
            {
                get { return (ConfigRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                // As in the Device table, these overrides make every row a ConfigRow, so the cast
                // in the indexer holds.
                return typeof(ConfigRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConfigRow(builder);
            }
        }

        public class ConfigRow : DataRow
        {
            internal ConfigRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts the stored object, so any column left DBNull throws when read;
            /// unlike DeviceRow, this row has no IsNull helper.
            /// </summary>
            public int CpuSize { get { return (int)this["CpuSize"]; } set { this["CpuSize"] = value; } }
            public int FpgaSize { get { return (int)this["FpgaSize"]; } set { this["FpgaSize"] = value; } }
            public int FpgaMode { get { return (int)this["FpgaMode"]; } set { this["FpgaMode"] = value; } }
            public int BusMode { get { return (int)this["BusMode"]; } set { this["BusMode"] = value; } }
            public int BusDevAddr { get { return (int)this["BusDevAddr"]; } set { this["BusDevAddr"] = value; } }
            public int BusAddrSize { get { return (int)this["BusAddrSize"]; } set { this["BusAddrSize"] = value; } }
            public int BusAddr { get { return (int)this["BusAddr"]; } set { this["BusAddr"] = value; } }
            public int BusDataSize { get { return (int)this["BusDataSize"]; } set { this["BusDataSize"] = value; } }
            public byte[] BusData { get { return (byte[])this["BusData"]; } set { this["BusData"] = value; } }
        }
    }
}
