/*
 * A row editor that picks a device and then one of its events or actions. A "None" entry is placed
 * first in the device list. Picking a real device fills the value box from DeviceEvents when the
 * row is a Selrovo_EventRowControl, or from DeviceActions when it is a Selrovo_ActionRowControl.
 * Register bit arrays are expanded into one entry per bit. The combo boxes show each item's Text
 * and bind its Value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Rensatix.Selrovo
{
    public class Selrovo_RowControl : Rensatix.Controls.ValueControl
    {
        private IContainer components = null;
        private Label label2;
        private TextBox textBox1;
        private Label ui_lb_Value;
        private ComboBox ui_cb_Value;
        private ComboBox ui_cb_Device;
        private Label label1;

        /// <summary>
        /// Holds the device and value combo boxes once the designer has created them.
        /// </summary>
        List<ComboBox> cbs = new List<ComboBox>();

        public Selrovo_RowControl()
        {
            InitializeComponent();
            cbs.Add(ui_cb_Device);
            cbs.Add(ui_cb_Value);
            ui_lb_Value.Text = "";
            ui_cb_Value.Enabled = false;
            // The device handler is hooked up here, so it is already attached when the list
            // constructor sets the first selection.
            ValueChanged += new PropertyChangedEventHandler(Selrovo_RowControl_ValueChanged);
            ui_cb_Device.SelectedIndexChanged += new EventHandler(ui_cb_Device_SelectedIndexChanged);
        }

        public String LineName
        {
            // The value given is thrown away.
            set { }
        }

        public Selrovo_RowControl(List<Selrovo_Device> mdl)
            : this()
        {
            // Index 0 is always the "None" entry; the selection handler treats index 0 as no
            // device.
            ui_cb_Device.Items.Add(new Selrovo_Device(0, 0, "None"));

            foreach (Selrovo_Device md in mdl)
            {
                ui_cb_Device.Items.Add(md);
            }

            // This selection raises SelectedIndexChanged, which returns early at index 0 and
            // leaves the value box empty and disabled.
            ui_cb_Device.SelectedIndex = 0;
        }

        void ui_cb_Device_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value list is reset before every refill, so entries from the previous device
            // never linger.
            ui_cb_Value.Items.Clear();
            ui_cb_Value.Enabled = false;
            ui_lb_Value.Text = "";

            if (ui_cb_Device.SelectedIndex == 0) return;

            if (this is Selrovo_EventRowControl)
            {
                foreach(Selrovo_RegisterBit rb in ((Selrovo_Device)ui_cb_Device.Items[ui_cb_Device.SelectedIndex]).DeviceEvents)
                {
                    if (rb is Selrovo_RegisterBitArray)
                    {
                        Selrovo_RegisterBitArray rba = (Selrovo_RegisterBitArray)rb;

                        // Each array expands into Count single bits. Bit 4, Count 3 and name
                        // "Input {0}" give bits 4, 5 and 6 named "Input 1" to "Input 3". The byte
                        // cast wraps bit numbers above 255.
                        for (int i = 0; i < rba.Count; i++)
                        {
                            Selrovo_RegisterBit nrb = new Selrovo_RegisterBit(rba.Register, (byte)(rba.Bit + i), String.Format(rba.Name, i + 1));
                            ui_cb_Value.Items.Add(nrb);
                        }
                    }
                    else if(rb != null)
                    {
                        ui_cb_Value.Items.Add(rb);
                    }
                }

                ui_lb_Value.Text = "Available events";
            }
            else if (this is Selrovo_ActionRowControl)
            {
                foreach (Selrovo_RegisterBit rb in ((Selrovo_Device)ui_cb_Device.Items[ui_cb_Device.SelectedIndex]).DeviceActions)
                {
                    if (rb is Selrovo_RegisterBitArray)
                    {
                        Selrovo_RegisterBitArray rba = (Selrovo_RegisterBitArray)rb;

                        for (int i = 0; i < rba.Count; i++)
                        {
                            Selrovo_RegisterBit nrb = new Selrovo_RegisterBit(rba.Register, (byte)(rba.Bit + i), String.Format(rba.Name, i + 1));
                            ui_cb_Value.Items.Add(nrb);
                        }
                    }
                    else if (rb != null)
                    {
                        ui_cb_Value.Items.Add(rb);
                    }
                }

                ui_lb_Value.Text = "Available actions";
            }
            else
            {
                // A plain Selrovo_RowControl has no list to show, so the value box stays disabled.
                return;
            }

            // A device with no entries leaves the value box disabled; otherwise the first entry is
            // selected.
            if (ui_cb_Value.Items.Count == 0) return;

            ui_cb_Value.Enabled = true;
            ui_cb_Value.SelectedIndex = 0;
        }

        void Selrovo_RowControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.ui_lb_Value = new Label();
            this.ui_cb_Value = new ComboBox();
            this.ui_cb_Device = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(433, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Description";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(436, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(231, 20);
            this.textBox1.TabIndex = 20;
            // 
            // ui_lb_Value
            // 
            this.ui_lb_Value.AutoSize = true;
            this.ui_lb_Value.Location = new Point(200, 9);
            this.ui_lb_Value.Name = "ui_lb_Value";
            this.ui_lb_Value.Size = new Size(28, 13);
            this.ui_lb_Value.TabIndex = 19;
            this.ui_lb_Value.Text = "AAA";
            // 
            // ui_cb_Value
            // 
            this.ui_cb_Value.DisplayMember = "Text";
            this.ui_cb_Value.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ui_cb_Value.FormattingEnabled = true;
            this.ui_cb_Value.Location = new Point(203, 28);
            this.ui_cb_Value.Name = "ui_cb_Value";
            this.ui_cb_Value.Size = new Size(227, 21);
            this.ui_cb_Value.TabIndex = 18;
            this.ui_cb_Value.ValueMember = "Value";
            // 
            // ui_cb_Device
            // 
            this.ui_cb_Device.DisplayMember = "Text";
            this.ui_cb_Device.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ui_cb_Device.FormattingEnabled = true;
            this.ui_cb_Device.Location = new Point(16, 28);
            this.ui_cb_Device.Name = "ui_cb_Device";
            this.ui_cb_Device.Size = new Size(181, 21);
            this.ui_cb_Device.TabIndex = 16;
            this.ui_cb_Device.ValueMember = "Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Device";
            // 
            // Selrovo_RowControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.ui_lb_Value);
            this.Controls.Add(this.ui_cb_Value);
            this.Controls.Add(this.ui_cb_Device);
            this.Controls.Add(this.label1);
            this.Name = "Selrovo_RowControl";
            this.Size = new Size(684, 65);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// A row whose value box lists the chosen device's events.
    /// </summary>
    public class Selrovo_EventRowControl : Selrovo_RowControl
    {
        public Selrovo_EventRowControl(List<Selrovo_Device> lmd)
            : base(lmd)
        {

        }
    }

    /// <summary>
    /// A row whose value box lists the chosen device's actions.
    /// </summary>
    public class Selrovo_ActionRowControl : Selrovo_RowControl
    {
        public Selrovo_ActionRowControl(List<Selrovo_Device> lmd)
            : base(lmd)
        {
        }
    }
}
