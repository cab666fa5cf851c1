/*
 * Lets a Selrovo row pick one device input or output from a single combo, where each entry carries
 * three numbers: device id, register and bit. This control holds one of them, chosen by
 * ParserType, and each dummy in MyChildren holds another. CreateIn or CreateOut builds the choices
 * from the project's Selrovo tables. ChangeList loads them into the combo, and DoValueChanged
 * selects the entry that matches this value and every child value. Picking an entry writes its
 * parts to the children and then to Value, while myUpdate stops these code-driven changes from
 * echoing back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.RemapTest;
using Rensatix.Selrovo;
using Rensatix.Settings;

namespace Rensatix.Controls
{
    /// <summary>
    /// One combo box for a Selrovo table row: choosing an input/output of a Selrovo device
    /// sets the device id (this control) and the register and bit (the dummy children).
    /// </summary>
    public class SelrovoRowIoControl : ValueControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;
        private List<SelrovoRowIoControlDummy> _children = new List<SelrovoRowIoControlDummy>();
        /// <summary>
        /// Set while the code itself changes the combo or Value, so both change handlers skip those
        /// events.
        /// </summary>
        private bool myUpdate = false;
        /// <summary>
        /// The list whose ItemAdded event is subscribed. ChangeList swaps it so that only the
        /// current list triggers a reload.
        /// </summary>
        private ListCmbIdDevReg _list;

        public ComboParserType ParserType { get; set; }
        public Project Project { get; set; }

        public List<SelrovoRowIoControlDummy> MyChildren
        {
            get { return _children; }
        }

        public SelrovoRowIoControl()
        {
            InitializeComponent();
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            ValueChanged += new PropertyChangedEventHandler(SelrovoRowIoControl_ValueChanged);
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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "Text";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(300, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // SelrovoRowIoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Name = "SelrovoRowIoControl";
            this.Size = new System.Drawing.Size(310, 42);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public static ListCmbIdDevReg CreateIn(Project p, IxnerenElement el)
        {
            ListCmbIdDevReg l = new ListCmbIdDevReg();
            SelrovoTable_Devices t = (SelrovoTable_Devices)p.SelrovoTables.GetTable(SelrovoTable_Devices.m_TabName);
            SelrovoTable_DevInputs tin = (SelrovoTable_DevInputs)p.SelrovoTables.GetTable(SelrovoTable_DevInputs.m_TabName);
            // A project that lacks the devices table or the input table yields an empty list.
            if (t == null || tin == null) return l;

            foreach (SelrovoRow_DevInput r in tin.Rows)
            {
                SelrovoRow_Device d = (SelrovoRow_Device)t.Rows[r.DevIdx];
                // When an element is given, only devices whose ConnId equals its Serial are
                // offered. When it is null, every device is offered.
                if (el != null && !d.ConnId.Equals(el.Serial)) continue;
                DeviceSelrovo_NameRegBit nrb = DeviceSelrovo.GetInputs(DeviceSelrovo.GetProduct(d.SelrovoProduct), r.PinIdx);
                // Pins with no input entry for the device's product are skipped.
                if (nrb == null) continue;

                CmbIdDevReg c = new CmbIdDevReg();
                c.Dev = d;
                c.DevIn = r;
                // int.Parse throws a FormatException if SelrovoId isn't a plain integer.
                c.rId = int.Parse(d.SelrovoId);
                c.rReg = nrb.Reg;
                c.rBit = nrb.Bit;
                // Example: SelrovoId "3", input name "IN1" and description "Door" give "[ID 3] IN1
                // - Door".
                c.Text = string.Format("[ID {0}] {1} - {2}", d.SelrovoId, nrb.Name, r.Description);
                l.Add(c);
            }
            return l;
        }

        public static ListCmbIdDevReg CreateOut(Project p, IxnerenElement el)
        {
            ListCmbIdDevReg l = new ListCmbIdDevReg();
            SelrovoTable_Devices t = (SelrovoTable_Devices)p.SelrovoTables.GetTable(SelrovoTable_Devices.m_TabName);
            SelrovoTable_DevOutputs tout = (SelrovoTable_DevOutputs)p.SelrovoTables.GetTable(SelrovoTable_DevOutputs.m_TabName);
            // Works like CreateIn but reads the output table and fills DevOut instead of DevIn.
            if (t == null || tout == null) return l;

            foreach (SelrovoRow_DevOutput r in tout.Rows)
            {
                SelrovoRow_Device d = (SelrovoRow_Device)t.Rows[r.DevIdx];
                if (el != null && !d.ConnId.Equals(el.Serial)) continue;
                DeviceSelrovo_NameRegBit nrb = DeviceSelrovo.GetOutputs(DeviceSelrovo.GetProduct(d.SelrovoProduct), r.PinIdx);
                if (nrb == null) continue;

                CmbIdDevReg c = new CmbIdDevReg();
                c.Dev = d;
                c.DevOut = r;
                c.rId = int.Parse(d.SelrovoId);
                c.rReg = nrb.Reg;
                c.rBit = nrb.Bit;
                c.Text = string.Format("[ID {0}] {1} - {2}", d.SelrovoId, nrb.Name, r.Description);
                l.Add(c);
            }
            return l;
        }

        public void ChangeList(ListCmbIdDevReg l)
        {
            if (_list != l)
            {
                // Unsubscribing the old list stops its later additions from reloading this combo.
                if (_list != null) _list.ItemAdded -= list_ItemAdded;
                _list = l;
                _list.ItemAdded += list_ItemAdded;
            }
            // The combo is rebuilt under myUpdate, so clearing and refilling it doesn't run the
            // selection handler. The "---" entry always comes first.
            myUpdate = true;
            comboBox1.Items.Clear();
            comboBox1.Items.Add(new CmbIdDevReg() { Text = "---" });
            foreach (CmbIdDevReg c in l.Items)
            {
                comboBox1.Items.Add(c);
            }
            myUpdate = false;
            // Clearing the items dropped the selection, so it is picked again from the current
            // values.
            DoValueChanged();
        }

        void list_ItemAdded(object sender, EventArgs e)
        {
            // Any addition rebuilds the whole combo from the list.
            ChangeList(_list);
        }

        private int ParValue(ComboParserType t, CmbIdDevReg c)
        {
            // DeviceId maps to rId, both register types map to rReg, and every other type maps to
            // rBit.
            switch (t)
            {
                case ComboParserType.DeviceId:
                    return c.rId;
                case ComboParserType.RegisterIn:
                case ComboParserType.RegisterOut:
                    return c.rReg;
                default:
                    return c.rBit;
            }
        }

        private int ParValue(ValueControl vc)
        {
            // A value that isn't a boxed int, null included, counts as 0.
            return vc.Value is int ? (int)vc.Value : 0;
        }

        void SelrovoRowIoControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (myUpdate) return;
            DoValueChanged();
        }

        /// <summary>
        /// Selects the combo item that matches this value and the values of the children.
        /// </summary>
        public void DoValueChanged()
        {
            myUpdate = true;
            // Starting from no selection means a value with no matching entry leaves the combo
            // blank.
            comboBox1.SelectedIndex = -1;
            foreach (CmbIdDevReg c in comboBox1.Items)
            {
                // Example: with this control as DeviceId holding 3, and children holding register
                // 10 and bit 2, the first entry with rId 3, rReg 10 and rBit 2 is selected. An
                // entry must match this value and every child.
                if (ParValue(ParserType, c) != ParValue(this)) continue;
                bool ok = true;
                foreach (SelrovoRowIoControlDummy d in MyChildren)
                {
                    if (ParValue(d.ParserType, c) != ParValue(d)) ok = false;
                }
                if (!ok) continue;
                comboBox1.SelectedItem = c;
                break;
            }
            myUpdate = false;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            CmbIdDevReg c = comboBox1.SelectedItem as CmbIdDevReg;
            // Nothing is written when no entry is selected.
            if (c == null) return;

            // The children get their parts first, and this control's own part follows through
            // Value.
            foreach (SelrovoRowIoControlDummy d in MyChildren)
            {
                d.ParWrite(ParValue(d.ParserType, c));
            }
            // myUpdate stops SelrovoRowIoControl_ValueChanged from selecting again the entry that
            // was just picked.
            myUpdate = true;
            Value = ParValue(ParserType, c);
            myUpdate = false;
        }

        /// <summary>
        /// The row shows bold when this value or a child value differs from its default.
        /// </summary>
        public void CheckDef()
        {
            // Recomputes the bold marking from this value and the children, for example after a
            // child's value or default has changed.
            ShowDefault(IsDefault);
        }

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {
            comboBox1.Enabled = !r;
        }

        protected override void ShowDefault(bool def)
        {
            // The label is bold when this value or any child value differs from its default, and
            // regular only when all of them are at their defaults.
            bool alldef = def;
            foreach (SelrovoRowIoControlDummy d in MyChildren)
            {
                if (!d.IsDefault) alldef = false;
            }
            if (!alldef)
                label1.Font = new Font(label1.Font, FontStyle.Bold);
            else
                label1.Font = new Font(label1.Font, FontStyle.Regular);
        }
    }
}
