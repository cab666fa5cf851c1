/*
 * Plots the primary and backup supply voltages of a monitored device on two live charts. On load,
 * each chart gets average, minimum and maximum curves, and the designer's timer starts ticking
 * every 1000 ms. Each tick reads the device's supply status, appends one point per curve to both
 * charts, trims every curve to the newest MaxValues points and rescales. Closing the form stops
 * the timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LAN_IO;
using Rensatix.Devices;
using Rensatix.Elements;
using ZedGraph;

namespace Rensatix.Forms
{
    public partial class VoltageForm : IxnerenForm
    {
        
        /// <summary>
        /// The stored element is first used when the timer, started on load, ticks.
        /// </summary>
        public VoltageForm(IxnerenElement sw)
        {
            InitializeComponent();
            Sw = sw;
        }

        private readonly ChannelLines SecLines = new ChannelLines();
        private readonly ChannelLines PriLines = new ChannelLines();

        readonly List<VoltageItem> Voltages = new List<VoltageItem>();

        private void VoltageForm_Load(object sender, EventArgs e)
        {
            var background = Color.FromArgb(235, 241, 222);
            PrepareGraph(priZedGraphControl, PriLines, background, "Primary Power Supply");
            PrepareGraph(secZedGraphControl, SecLines, background, "Backup Power Supply");
            timer1.Enabled = true;
        }

        /// <summary>
        /// Min is filled with the background colour and Max with the band colour, so the area
        /// between the minimum and maximum traces stands out. The thicker black average line sits
        /// inside it.
        /// </summary>
        private void PrepareLines(ZedGraphControl zg, ChannelLines lines, Color ff)
        {
            var MySpec = Color.FromArgb(171, 154, 192);

            lines.Avg = zg.GraphPane.AddCurve("Avg", null, System.Drawing.Color.Black, SymbolType.None);
            lines.Min = zg.GraphPane.AddCurve("Min", null, MySpec, SymbolType.None);
            lines.Max = zg.GraphPane.AddCurve("Max", null, MySpec, SymbolType.None);

            lines.Avg.Line.Width = 2F;
            lines.Min.Line.Fill = new Fill(ff);
            lines.Max.Line.Fill = new Fill(MySpec);
        }

        private void PrepareGraph(ZedGraphControl zg, ChannelLines lines, Color ff, string title)
        {
            zg.GraphPane.XAxis.Type = AxisType.Date;
            zg.GraphPane.Border.IsVisible = true;
            zg.GraphPane.Fill = new Fill(ff);
            zg.GraphPane.Chart.Fill = new Fill(ff);
            zg.GraphPane.XAxis.Title.Text = "Time";
            zg.GraphPane.XAxis.Scale.FormatAuto = false;
            zg.GraphPane.XAxis.Scale.Format = "G";
            zg.GraphPane.XAxis.Scale.FontSpec.Size = 8.0F;
            // The voltage axis is fixed at 0 to 60 V rather than scaled to the data.
            zg.GraphPane.YAxis.Scale.Min = 0;
            zg.GraphPane.YAxis.Scale.Max = 60;
            zg.GraphPane.YAxis.Title.Text = "Voltage [V]";
            zg.GraphPane.Title.Text = title;
            PrepareLines(zg, lines, ff);
        }

        private void AxisChange(ZedGraphControl zg)
        {
            // Recomputes the axis scales for the newly added points, then repaints the control.
            zg.AxisChange();
            zg.Refresh();
        }

        private void AddVoltageToLine(ChannelLines lines, VoltageItem v)
        {
            lines.Min.AddPoint(new XDate(v.Time), v.VoltageMin);
            lines.Avg.AddPoint(new XDate(v.Time), v.VoltageAvg);
            lines.Max.AddPoint(new XDate(v.Time), v.VoltageMax);
        }

        /// <summary>
        /// At one tick per second, each curve keeps roughly the last 1000 seconds. On the 1001st
        /// tick a curve holds 1001 points and its oldest point is removed.
        /// </summary>
        int MaxValues => 1000;

        private void RemoveOldData(BindingSource bs)
        {
            while (bs.Count > MaxValues)
                bs.RemoveAt(0);
        }

        private void RemoveOldData(ChannelLines lines)
        {
            while (lines.Avg.Points.Count > MaxValues)
                lines.Avg.RemovePoint(0);
            while (lines.Min.Points.Count > MaxValues)
                lines.Min.RemovePoint(0);
            while (lines.Max.Points.Count > MaxValues)
                lines.Max.RemovePoint(0);
        }


        IxnerenElement Sw;

        private void timer1_Tick(object sender, EventArgs e)
        {
            SupplyPriSecStatus st = new SupplyPriSecStatus();
            try
            {
                Sw.MonitorConnectUser();
                // The supply status is read according to the monitor device's concrete type. The
                // two Configs-based types need exactly one SupplyPriSecStatus entry, or Single
                // throws and the tick is abandoned. Any other type is read as DeviceLan485.
                if (Sw.MonitorDev is DeviceIxnerenSwitchERing)
                    st.CopyFrom((Sw.MonitorDev as DeviceIxnerenSwitchERing).Supply);
                else if (Sw.MonitorDev is Device2G6S116E)
                    st.CopyFrom((Sw.MonitorDev as Device2G6S116E).Configs.OfType<SupplyPriSecStatus>().Single());
                else if (Sw.MonitorDev is Device2G6S116F)
                    st.CopyFrom((Sw.MonitorDev as Device2G6S116F).Configs.OfType<SupplyPriSecStatus>().Single());
                else if (Sw.MonitorDev is Device2G018E)
                    st.CopyFrom((Sw.MonitorDev as Device2G018E).Supply);
                else
                    st.CopyFrom((Sw.MonitorDev as DeviceLan485).Supply);
                Sw.MonitorDisconnect();
            }
            catch
            {
                // A failed read disconnects the monitor and adds no points for this tick.
                Sw.MonitorDisconnect();
                return;
            }
            // Both charts are filled from one status: primary values go to the Primary tab and
            // secondary values to the Backup tab.
            VoltageItem v = new VoltageItem();
            v.VoltageAvg = st.PrimaryAvg;
            v.VoltageMin = st.PrimaryMin;
            v.VoltageMax = st.PrimaryMax;
            AddVoltageToLine(PriLines, v);

            v = new VoltageItem();
            v.VoltageAvg = st.SecondaryAvg;
            v.VoltageMin = st.SecondaryMin;
            v.VoltageMax = st.SecondaryMax;
            AddVoltageToLine(SecLines, v);

            RemoveOldData(PriLines);
            RemoveOldData(SecLines);

            AxisChange(priZedGraphControl);
            AxisChange(secZedGraphControl);
        }

        private void VoltageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops further ticks from connecting to the device after the form closes.
            timer1.Enabled = false;
        }
    }
}
