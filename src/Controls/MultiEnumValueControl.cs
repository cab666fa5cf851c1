/*
 * Edits a MultiEnums value as a row of label and drop-down pairs, one pair per item, built once by
 * the constructor from the value passed to it. Picking an entry in any combo builds a new
 * MultiEnums from all the combos and assigns it to Value. Assigning Value from outside moves each
 * combo to its matching entry. The myUpdate flag links the two directions, so selections made by
 * the code are not written back as edits. The description label turns bold whenever the value
 * differs from its default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Resources;

namespace Rensatix.Controls
{
    /// <summary>
    /// One combo box per item of a MultiEnums value (e.g. VLAN membership per port).
    /// </summary>
    public class MultiEnumValueControl : ValueControl
    {
        /// <summary>
        /// Pairs an enum value with its translated text. The combos show Text through DisplayMember
        /// and give back Value.
        /// </summary>
        private class TranslatedEnum
        {
            public Enum Value { get; set; }
            public string Text { get; set; }
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;
        private List<ComboBox> cmbs = new List<ComboBox>();
        /// <summary>
        /// True while MultiEnumValueControl_ValueChanged moves the combos, so
        /// cb_SelectedIndexChanged ignores those changes.
        /// </summary>
        bool myUpdate = false;

        public MultiEnumValueControl()
        {
            InitializeComponent();
            ValueChanged += new PropertyChangedEventHandler(MultiEnumValueControl_ValueChanged);
        }

        public MultiEnumValueControl(MultiEnums mes)
            : this()
        {
            // A null argument leaves the control with only its description label and no combos.
            if (mes == null) return;
            for (int i = 0; i < mes.Count; i++)
            {
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Text = mes[i].Name;
                lb.Margin = new Padding(3, 6, 0, 3);

                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Width = 80;
                // The choices come from the enum type of the item's current value, so an item
                // whose value is null gets an empty combo.
                if (mes[i].Value != null)
                {
                    foreach (Enum item in Enum.GetValues(mes[i].Value.GetType()))
                    {
                        TranslatedEnum te = new TranslatedEnum();
                        te.Value = item;
                        te.Text = Translate.GetEnumString(item);
                        cb.Items.Add(te);
                    }
                }
                cb.DisplayMember = "Text";
                cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
                // cmbs keeps the same order as the MultiEnums items, and both handlers rely on
                // that order to pair combo i with item i.
                cmbs.Add(cb);
                flowLayoutPanel1.Controls.Add(lb);
                flowLayoutPanel1.Controls.Add(cb);
            }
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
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
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.MaximumSize = new System.Drawing.Size(600, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 27);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // MultiEnumValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "MultiEnumValueControl";
            this.Size = new System.Drawing.Size(206, 46);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void MultiEnumValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Example: if item 0 holds a value equal to the third entry of combo 0, that entry is
            // selected. A value with no equal entry leaves the combo's earlier selection in place.
            // The loop stops at the shorter of the two counts.
            MultiEnums mes = Value as MultiEnums;
            if (mes == null) return;
            myUpdate = true;
            for (int i = 0; i < mes.Count && i < cmbs.Count; i++)
            {
                foreach (TranslatedEnum te in cmbs[i].Items)
                {
                    if (object.Equals(te.Value, mes[i].Value))
                    {
                        cmbs[i].SelectedItem = te;
                        break;
                    }
                }
            }
            myUpdate = false;
        }

        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            MultiEnums mes = Value as MultiEnums;
            if (mes == null) return;
            // A new MultiEnums is built instead of changing the current one. A combo with no
            // selection keeps the item's old value. Assigning the result through Value runs
            // ShowDefault and raises ValueChanged.
            MultiEnums nmes = new MultiEnums(new Enum[mes.Count]);
            for (int i = 0; i < mes.Count; i++)
            {
                nmes[i].Name = mes[i].Name;
                TranslatedEnum te = cmbs[i].SelectedItem as TranslatedEnum;
                nmes[i].Value = te != null ? te.Value : mes[i].Value;
            }
            Value = nmes;
        }

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {
            foreach (ComboBox cb in cmbs)
            {
                cb.Enabled = !r;
            }
        }

        protected override void ShowDefault(bool def)
        {
            // The Font is replaced because the style of an existing Font can't be changed.
            if (!def)
                label1.Font = new Font(label1.Font, FontStyle.Bold);
            else
                label1.Font = new Font(label1.Font, FontStyle.Regular);
        }
    }
}
