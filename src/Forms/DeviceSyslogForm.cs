/*
 * Reads a device's syslog over SNMP on a background thread and shows it in a grid, with the
 * highest-index entry on top. On load a BackgroundWorker reads the lowest and highest log indices
 * and limits the range to the last nud_count entries. For each entry it writes the index and reads
 * the data OID, collecting the raw lines in syslogRows. On completion the UI thread parses each
 * line into a SyslogRecord, which classifies the event by OID substring and turns the integer
 * value into readable text. Progress text passes through MyString, which timer1 copies into the
 * status label, and Refresh reruns the same worker unless bwBusy is set.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Interfaces;
using Rensatix.Settings;

#endregion

namespace Rensatix.Forms
{
    public class DeviceSyslogForm : IxnerenForm, IProject
    {
        /// <summary>
        /// Created in the Load handler and reused by every Refresh, so btn_refresh_Click depends on
        /// Load having run first.
        /// </summary>
        private BackgroundWorker bw;
        /// <summary>
        /// Set at the start of bw_DoWork and cleared at the end of bw_RunWorkerCompleted; Refresh
        /// clicks are ignored while it is true.
        /// </summary>
        private bool bwBusy;
        private Device _device;
        private IxnerenElement _element;
        /// <summary>
        /// Latest progress text, written by UserWrite from either thread and copied to lbl_status
        /// on each timer1 tick.
        /// </summary>
        private string MyString = "";
        /// <summary>
        /// Raw syslog lines in read order, which is ascending device index; bw_DoWork clears and
        /// fills it, and bw_RunWorkerCompleted reads it.
        /// </summary>
        private List<string> syslogRows = new List<string>();
        public DeviceSyslogForm()
        {
            InitializeComponent();
            UserWrite("NONE");
        }

        /// <summary>
        /// Only stores the text; the label changes on the next timer1 tick, so the worker thread
        /// never touches a control through this method.
        /// </summary>
        private void UserWrite(string s)
        {
            MyString = s;
        }
        /// <summary>
        /// Polls MyString so that progress from the worker reaches the label on the UI thread.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lbl_status.Text = string.Format("PROCES: {0}", MyString);
        }

        /// <summary>
        /// Starts the first read as soon as the form loads; the timer is enabled first so progress
        /// shows while the worker runs.
        /// </summary>
        private void DeviceSyslogForm_Load(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if Dev holds a Device of another type.
            DeviceIxneren dev = (DeviceIxneren)Dev;

            timer1.Enabled = true;
            bw = new BackgroundWorker();
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.RunWorkerAsync();
            UserWrite("READING");
        }
        public IxnerenElement Sel { get { return _element; } set { _element = value; } }
        /// <summary>
        /// Must be set before the form loads, because bw_DoWork reads every syslog value through
        /// Dev.Con.
        /// </summary>
        public Device Dev { get { return _device; } set { _device = value; } }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            bwBusy = true;
            syslogRows.Clear();

            // The log is read as an index window: these two reads give the lowest and highest
            // indices, and each entry is then fetched by writing its index and reading the data
            // OID.
            int first = (int)Dev.Con.SnmpGetIxneren(string.Format("1.8.1.2.0"), 1); //syslog-MIN
            int last = (int)Dev.Con.SnmpGetIxneren(string.Format("1.8.1.4.0"), 1); //sylog-MAX
            int count = last - first;
            
            // Reading starts one above the minimum, so the entry at the minimum index is not
            // fetched: with first 10 and last 50, indices 11..50 are read, which is 40 rows and
            // matches count.
            first = first + 1;
            // Caps the read at the last nud_count entries: with first 10, last 250 and 100 in the
            // box, count 240 is cut to 100 and reading starts at 250 - 100 + 1 = 151.
            if (count > nud_count.Value)
            {
                first = last - (int)nud_count.Value + 1;
                count = (int)nud_count.Value;
            }

            string readRow;
            for (int i = first; i <= last; i++)
            {
                // Progress shows the number of rows collected so far plus one, against count.
                UserWrite(string.Format("READING {0}/{1}", syslogRows.Count + 1, count));
                // The index must be written before the data read below, since that read returns
                // the entry at the index just set.
                Dev.Con.SnmpSetIxneren(string.Format("1.8.1.10.0"), i); //syslog-INDEX
                readRow = "";
                // The second argument is a string here and 1 in the index reads above, matching
                // the result being cast to string or to int.
                readRow = (string)Dev.Con.SnmpGetIxneren(string.Format("1.8.1.11.0"), readRow); //syslog-DATA
                syslogRows.Add(readRow);
            }
        }

        /// <summary>
        /// Runs on the UI thread after bw_DoWork ends, also when it ended by an exception, since
        /// e.Error is not examined; whatever rows were collected are shown.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dgv_syslog.Rows.Clear();
            if (syslogRows.Count > 0)
            {
                // All rows are created in one call and then filled by position.
                dgv_syslog.Rows.Add(syslogRows.Count);
                SyslogRecord record;
                for (int i = 0; i < syslogRows.Count; i++)
                {
                    UserWrite(string.Format("DECODING {0}/{1}", i + 1, syslogRows.Count));
                    try
                    {
                        // Rows are filled in reverse read order, so the highest-index entry lands
                        // in row 0 with Idx 1. Any exception from the constructor, including an
                        // unparsable trap index, goes to the catch below.
                        record = new SyslogRecord(syslogRows[syslogRows.Count - 1 - i]);
                        // Cells are looked up by column Name, so these keys must match the Name
                        // given to each column in InitializeComponent.
                        dgv_syslog.Rows[i].Cells["Idx"].Value = string.Format("{0}", i + 1);
                        dgv_syslog.Rows[i].Cells["Date"].Value = string.Format("{0}", record.Date);
                        dgv_syslog.Rows[i].Cells["Time"].Value = string.Format("{0}", record.Time);
                        dgv_syslog.Rows[i].Cells["Event"].Value = string.Format("{0}", record.Event);
                        dgv_syslog.Rows[i].Cells["Value"].Value = string.Format("{0}", record.Value);
                        dgv_syslog.Rows[i].Cells["TrapIdx"].Value = string.Format("{0}", record.TrapIdx);
                    }
                    catch //only msg
                    {
                        // A line that cannot be parsed still gets its row, with the raw text in
                        // Event and the other cells left empty.
                        dgv_syslog.Rows[i].Cells["Event"].Value = string.Format("{0}", syslogRows[syslogRows.Count - 1 - i]);
                    }
                }
            }
            UserWrite("DONE");
            // Cleared only here, so Refresh works again only after the grid has been filled.
            bwBusy = false;
        }

        /// <summary>
        /// Parses one raw syslog line into display fields. The constructor does all the work: date
        /// and time at fixed positions, the integer after value:, an event type from the OID, and
        /// then Event and Value text chosen by that type.
        /// </summary>
        private class SyslogRecord
        {
            public string data;
            /// <summary>
            /// Set by GetRecordType; the constructor's switch chooses its text from it.
            /// </summary>
            public Type EventType = new Type();
            /// <summary>
            /// Integer parsed after value:, divided by ten for the temperature and voltage events.
            /// </summary>
            public int ValueInt;
            public string Event = "";

            private string _date;
            private string _time;
            private string _value;
            private int _trapidx;

            public SyslogRecord(string rec)
            {
                data = rec;
                Event = "";
                // Value starts empty, so a code missing from a nested switch below leaves the
                // Value column blank.
                Value = "";
                //"01.01.1970   2:51:29 oid:1.100.2.1.2.0 value:25"
                try
                {
                    // Date is the first 10 characters and Time the next 10, so in the sample line
                    // Time keeps its leading spaces; a line shorter than 20 characters throws here
                    // and the catch puts the whole line in Event.
                    Date = data.Substring(0, 10);
                    Time = data.Substring(10, 10);
                    // Without idx: the value runs to the end of the line; with it, only the text
                    // between value: and idx: is parsed. Int32.Parse accepts surrounding
                    // whitespace, so a space before idx: is allowed, but any other character
                    // throws.
                    if (data.IndexOf("idx:") == -1)
                        ValueInt = Int32.Parse(data.Substring(data.IndexOf("value:") + 6));
                    else
                        ValueInt = Int32.Parse(data.Substring(data.IndexOf("value:") + 6, data.IndexOf("idx:") - data.IndexOf("value:") - 6));
                    // Sets EventType, which the switch below reads.
                    GetRecordType();
                    switch (EventType)
                    {
                        case Type.DigitalIn:
                            Event = string.Format("Digital input {0}",GetRecordIndex());
                            // 1 maps to closed and any other value to opened.
                            Value = ValueInt == 1 ? "closed" : "opened";
                            break;
                        case Type.TamperIn:
                            Event = string.Format("Tamper input {0}", GetRecordIndex());
                            Value = ValueInt == 1 ? "closed" : "opened";
                            break;
                        case Type.EzsIn:
                        case Type.EzsInOld:
                            // EzsIn and EzsInOld share this branch; codes 1..9 have text and any
                            // other code leaves Value empty.
                            Event = string.Format("EZS input {0} in ", GetRecordIndex());
                            switch (ValueInt)
                            {
                                case 1: Value = "sabotage short"; break;
                                case 2: Value = "low resistance"; break;
                                case 3: Value = "normal state"; break;
                                case 4: Value = "high resistance"; break;
                                case 5: Value = "alarm"; break;
                                case 6: Value = "failure"; break;
                                case 7: Value = "masking"; break;
                                case 8: Value = "sabotage open"; break;
                                case 9: Value = "unknown"; break;
					        }
                            break;
                        case Type.Ring:
                            // Only the listed status codes get text; any other code leaves Value
                            // empty.
                            Event = string.Format("LAN-RING {0}", GetRecordIndex());
                            switch (ValueInt)
                            {
                                case 0: Value = "Disabled"; break;
                                case 32: Value = "Slave listen"; break;
                                case 34: Value = "Slave ok"; break;
                                case 43: Value = "Slave backup"; break;
                                case 64: Value = "Master check"; break;
                                case 68: Value = "Master ok"; break;
                                case 75: Value = "Master backup"; break;
                                case 47: Value = "Slave fail"; break;
					        }
                            break;
                        case Type.UsbStatus:
                            Event = string.Format("USB cable");
                            Value = ValueInt == 1 ? "connected" : "disconnected";
                            break;
                        case Type.OverTemperatureOverLim:
                            Event = string.Format("Temperature is over limit");
                            // The value is in tenths, so 253 gives 25.3 °C; string.Format uses the
                            // current culture, so the decimal separator can be a comma.
                            Value = string.Format("{0:0.0} °C", ValueInt/10.0);
                            break;
                        case Type.OverTemperatureUnderLim:
                            Event = string.Format("Temperature is under limit");
                            Value = string.Format("{0:0.0} °C", ValueInt/10.0);
                            break;
                        case Type.OverTemperatureOld:
                            Event = string.Format("Temperature limit");
                            Value = string.Format("{0:0.0} °C", ValueInt/10.0);
                            break;
                        case Type.OverInputPrimaryOverLim:
                            Event = string.Format("Primary voltage is over max limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.OverInputPrimaryUnderLim:
                            Event = string.Format("Primary voltage is under max limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.OverInputPrimaryOld:
                            Event = string.Format("Primary voltage max limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.UnderInputPrimaryOverLim:
                            Event = string.Format("Primary voltage is over min limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.UnderInputPrimaryUnderLim:
                            Event = string.Format("Primary voltage is under min limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.UnderInputPrimaryOld:
                            Event = string.Format("Primary voltage min limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.OverInputBackupOverLim:
                            Event = string.Format("Backup voltage is over max limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.OverInputBackupUnderLim:
                            Event = string.Format("Backup voltage is under max limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.OverInputBackupOld:
                            Event = string.Format("Backup voltage max limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.UnderInputBackupOverLim:
                            Event = string.Format("Backup voltage is over min limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.UnderInputBackupUnderLim:
                            Event = string.Format("Backup voltage is under min limit");
                            Value = string.Format("{0:0.0} V", ValueInt/10.0);
                            break;
                        case Type.UnderInputBackupOld:
                            Event = string.Format("Backup voltage min limit");
                            Value = string.Format("{0:0.0} V", ValueInt / 10.0);
                            break;
                        case Type.SwitchPortLinkState:
                            Event = string.Format("Port {0} link", GetRecordIndex());
                            Value = ValueInt == 1 ? "up" : "down";
                            break;
                        case Type.SwitchPortIngressOverLim:
                            Event = string.Format("Port {0} ingress rate is over limit", GetRecordIndex());
                            // Port rates are shown unscaled, as received.
                            Value = string.Format("{0} Bytes/s", ValueInt);
                            break;
                        case Type.SwitchPortIngressUnderLim:
                            Event = string.Format("Port {0} ingress rate is under limit", GetRecordIndex());
                            Value = string.Format("{0} Bytes/s", ValueInt);
                            break;
                        case Type.SwitchPortIngressOld:
                            Event = string.Format("Port {0} ingress limit", GetRecordIndex());
                            Value = string.Format("{0} Bytes/s", ValueInt);
                            break;
                        case Type.SwitchPortEgressOverLim:
                            Event = string.Format("Port {0} egress rate is over limit", GetRecordIndex());
                            Value = string.Format("{0} Bytes/s", ValueInt);
                            break;
                        case Type.SwitchPortEgressUnderLim:
                            Event = string.Format("Port {0} egress rate is under limit", GetRecordIndex());
                            Value = string.Format("{0} Bytes/s", ValueInt);
                            break;
                        case Type.SwitchPortEgressOld:
                            Event = string.Format("Port {0} egress limit", GetRecordIndex());
                            Value = string.Format("{0} Bytes/s", ValueInt);
                            break;
                        case Type.BusCheckTx:
                            Event = string.Format("Bus {0} TX", GetRecordIndex());
                            Value = ValueInt == 1 ? "active" : "inactive";
                            break;
                        case Type.BusCheckRx:
                            Event = string.Format("Bus {0} RX", GetRecordIndex());
                            Value = ValueInt == 1 ? "active" : "inactive";
                            break;
                        case Type.IpWdg:
                            Event = string.Format("IP watchdog {0}", GetRecordIndex());
                            switch (ValueInt)
                            {
                                case 0: Value = "unused"; break;
                                case 1: Value = "connected"; break;
                                case 2: Value = "disconnected"; break;
					        }
                            break;
                        case Type.None:
                        default:
                            // Unrecognised OIDs show the text between oid: and value:, including
                            // the space before value:, as the event and the raw integer as the
                            // value.
                            Event = data.Substring(data.IndexOf("oid:") + 4, data.IndexOf("value:") - data.IndexOf("oid:") - 4);
                            Value = ValueInt.ToString();
                            break;
                    }
                }
                catch
                {
                    // A failure anywhere above keeps whatever Date, Time and Value were already
                    // set and replaces Event with the full raw line.
                    Event = data;
                }
                //get trap INDEX
                if (data.IndexOf("idx:") == -1)
                    TrapIdx = 0;
                else
                {
                    // Parses the text after idx: to the end of the line; this sits outside the
                    // try, so a non-numeric index throws out of the constructor and the caller
                    // shows the raw line instead.
                    TrapIdx = Int32.Parse(data.Substring(data.IndexOf("idx:") + 4));
                }
            }
            /// <summary>
            /// Event kinds told apart by GetRecordType; the Old members match shorter OIDs and are
            /// shown with generic limit text.
            /// </summary>
            public enum Type
            {
                None,
                OverTemperatureOverLim,
                OverTemperatureUnderLim,
                OverTemperatureOld,
                UnderInputPrimaryOverLim,
                UnderInputPrimaryUnderLim,
                OverInputPrimaryOverLim,
                OverInputPrimaryUnderLim,
                UnderInputBackupOverLim,
                UnderInputBackupUnderLim,
                OverInputBackupOverLim,
                OverInputBackupUnderLim,
                UnderInputPrimaryOld,
                OverInputPrimaryOld,
                UnderInputBackupOld,
                OverInputBackupOld,
                UsbStatus,
                Ring,
                SwitchPortLinkState,
                SwitchPortIngressOverLim,
                SwitchPortIngressUnderLim,
                SwitchPortEgressOverLim,
                SwitchPortEgressUnderLim,
                SwitchPortIngressOld,
                SwitchPortEgressOld,
                BusCheckRx,
                BusCheckTx,
                DigitalIn,
                TamperIn,
                EzsIn,
                EzsInOld,
                IpWdg
            }

            /// <summary>
            /// Matches by substring anywhere in the raw line and the first hit wins, so order
            /// matters: ...1.1.10 is tested before the 1.100.7.5.1.1. prefix that takes every other
            /// EZS column, and ...30/31 and ...40/41 come before ...3 and ...4, which are their
            /// prefixes. A new OID must go before any entry that is a prefix of it.
            /// </summary>
            private void GetRecordType()
            {//"1.8.1.11.0 oid:1.100.2.1.2.0"
                if (data.Contains("1.100.7.3.2.1.1.2"))
                    EventType = Type.DigitalIn;
                else if (data.Contains("1.100.7.3.3.1.1.2"))
                    EventType = Type.TamperIn;
                else if (data.Contains("1.100.7.5.1.1.10"))
                    EventType = Type.EzsIn;
                else if (data.Contains("1.100.7.5.1.1."))
                    EventType = Type.EzsInOld;
                else if (data.Contains("1.100.4.2.1.5"))
                    EventType = Type.Ring;
                else if (data.Contains("1.100.2.3.1.0"))
                    EventType = Type.UsbStatus;
                else if (data.Contains("1.100.2.1.20.0"))
                    EventType = Type.OverTemperatureOverLim;
                else if (data.Contains("1.100.2.1.21.0"))
                    EventType = Type.OverTemperatureUnderLim;
                else if (data.Contains("1.100.2.1.2.0"))
                    EventType = Type.OverTemperatureOld;
                else if (data.Contains("1.100.2.2.20.0"))
                    EventType = Type.UnderInputPrimaryOverLim;
                else if (data.Contains("1.100.2.2.21.0"))
                    EventType = Type.UnderInputPrimaryUnderLim;
                else if (data.Contains("1.100.2.2.30.0"))
                    EventType = Type.OverInputPrimaryOverLim;
                else if (data.Contains("1.100.2.2.31.0"))
                    EventType = Type.OverInputPrimaryUnderLim;
                else if (data.Contains("1.100.2.2.50.0"))
                    EventType = Type.UnderInputBackupOverLim;
                else if (data.Contains("1.100.2.2.51.0"))
                    EventType = Type.UnderInputBackupUnderLim;
                else if (data.Contains("1.100.2.2.60.0"))
                    EventType = Type.OverInputBackupOverLim;
                else if (data.Contains("1.100.2.2.61.0"))
                    EventType = Type.OverInputBackupUnderLim;
                else if (data.Contains("1.100.2.2.2.0"))
                    EventType = Type.OverInputPrimaryOld;
                else if (data.Contains("1.100.2.2.3.0"))
                    EventType = Type.UnderInputPrimaryOld;
                else if (data.Contains("1.100.2.2.5.0"))
                    EventType = Type.OverInputBackupOld;
                else if (data.Contains("1.100.2.2.6.0"))
                    EventType = Type.UnderInputBackupOld;
                else if (data.Contains("1.100.5.1.1.2"))
                    EventType = Type.SwitchPortLinkState;
                else if (data.Contains("1.100.5.1.1.30"))
                    EventType = Type.SwitchPortIngressOverLim;
                else if (data.Contains("1.100.5.1.1.31"))
                    EventType = Type.SwitchPortIngressUnderLim;
                else if (data.Contains("1.100.5.1.1.40"))
                    EventType = Type.SwitchPortEgressOverLim;
                else if (data.Contains("1.100.5.1.1.41"))
                    EventType = Type.SwitchPortEgressUnderLim;
                else if (data.Contains("1.100.5.1.1.3"))
                    EventType = Type.SwitchPortIngressOld;
                else if (data.Contains("1.100.5.1.1.4"))
                    EventType = Type.SwitchPortEgressOld;
                else if (data.Contains("1.100.7.1.1.1.2"))
                    EventType = Type.BusCheckTx;
                else if (data.Contains("1.100.7.1.1.1.3"))
                    EventType = Type.BusCheckRx;
                else if (data.Contains("1.100.8.5.1.1.2"))
                    EventType = Type.IpWdg;
                else
                    EventType = Type.None;
            }

            /// <summary>
            /// Takes the OID after oid: up to the next space, keeps its last dotted part and adds
            /// one: oid:1.100.7.3.2.1.1.2.3 value:1 gives 3 and returns 4. Any failure, such as no
            /// space after the OID, returns 0.
            /// </summary>
            private int GetRecordIndex()
            {
                try
                {
                    string s = data.Substring(data.IndexOf("oid:") + 4);
                    s = s.Substring(0, s.IndexOf(" "));
                    s = s.Substring(s.LastIndexOf(".") + 1);
                    return Int32.Parse(s) + 1;
                }
                catch
                {
                    return 0;
                }	
            }

            public string Date
            {
                get { return _date; }
                set { _date = value; }
            }

            public string Time
            {
                get { return _time; }
                set { _time = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }

            public int TrapIdx
            {
                get { return _trapidx; }
                set { _trapidx = value; }
            }
        }

        public Project Project { get; set; }


        /// <summary>
        /// Ignored while a read is in progress; otherwise clears the grid and reruns the worker
        /// from Load, which reads nud_count again.
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            if (bwBusy) return;
            dgv_syslog.Rows.Clear();
            bw.RunWorkerAsync();
        }

        #region Designer

        private IContainer components = null;
        private DataGridView dgv_syslog;
        private Label lbl_status;
        private Timer timer1;
        private Button btn_refresh;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Limited to 1..2000 with a default of 100 in InitializeComponent; bw_DoWork uses it as
        /// the cap on how many entries are loaded.
        /// </summary>
        private NumericUpDown nud_count;
        private DataGridViewTextBoxColumn Idx;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Time;
        private DataGridViewTextBoxColumn Event;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn TrapIdx;

        /// <summary>
        /// Disposing components also disposes timer1, which was created in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values set here are the keys used in bw_RunWorkerCompleted, and the Load
        /// handler attached here starts the first read.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dgv_syslog = new DataGridView();
            this.lbl_status = new Label();
            this.timer1 = new Timer(this.components);
            this.btn_refresh = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.nud_count = new NumericUpDown();
            this.Idx = new DataGridViewTextBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            this.Time = new DataGridViewTextBoxColumn();
            this.Event = new DataGridViewTextBoxColumn();
            this.Value = new DataGridViewTextBoxColumn();
            this.TrapIdx = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgv_syslog)).BeginInit();
            ((ISupportInitialize)(this.nud_count)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_syslog
            // 
            this.dgv_syslog.AllowUserToAddRows = false;
            this.dgv_syslog.AllowUserToDeleteRows = false;
            this.dgv_syslog.AllowUserToResizeRows = false;
            this.dgv_syslog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_syslog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_syslog.Columns.AddRange(new DataGridViewColumn[] {
            this.Idx,
            this.Date,
            this.Time,
            this.Event,
            this.Value,
            this.TrapIdx});
            this.dgv_syslog.Location = new Point(12, 12);
            this.dgv_syslog.Name = "dgv_syslog";
            this.dgv_syslog.Size = new Size(627, 312);
            this.dgv_syslog.TabIndex = 3;
            // 
            // lbl_status
            // 
            this.lbl_status.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbl_status.AutoSize = true;
            this.lbl_status.Location = new Point(12, 335);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new Size(51, 13);
            this.lbl_status.TabIndex = 4;
            this.lbl_status.Text = "lbl_status";
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_refresh.Location = new Point(564, 330);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new Size(75, 23);
            this.btn_refresh.TabIndex = 5;
            this.btn_refresh.Text = "Refresh";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new EventHandler(this.btn_refresh_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(343, 335);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Load last";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(458, 335);
            this.label2.Name = "label2";
            this.label2.Size = new Size(38, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "entries";
            // 
            // nud_count
            // 
            this.nud_count.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.nud_count.Location = new Point(399, 333);
            this.nud_count.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nud_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_count.Name = "nud_count";
            this.nud_count.Size = new Size(53, 20);
            this.nud_count.TabIndex = 8;
            this.nud_count.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // Idx
            // 
            this.Idx.HeaderText = "Idx";
            this.Idx.Name = "Idx";
            this.Idx.ReadOnly = true;
            this.Idx.Width = 50;
            // 
            // Date
            // 
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 70;
            // 
            // Time
            // 
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Width = 70;
            // 
            // Event
            // 
            this.Event.HeaderText = "Event";
            this.Event.Name = "Event";
            this.Event.ReadOnly = true;
            this.Event.Width = 230;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.Width = 80;
            // 
            // TrapIdx
            // 
            this.TrapIdx.HeaderText = "TrapIndex";
            this.TrapIdx.Name = "TrapIdx";
            this.TrapIdx.ReadOnly = true;
            this.TrapIdx.Width = 60;
            // 
            // DeviceSyslogForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(651, 360);
            this.Controls.Add(this.nud_count);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.dgv_syslog);
            this.Name = "DeviceSyslogForm";
            this.Text = "Device syslog";
            this.Load += new EventHandler(this.DeviceSyslogForm_Load);
            ((ISupportInitialize)(this.dgv_syslog)).EndInit();
            ((ISupportInitialize)(this.nud_count)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
