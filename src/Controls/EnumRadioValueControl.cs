/*
 * Shows an enum-typed value as a column of radio buttons under a label, one button per enum value,
 * and keeps the checked button and the inherited Value in step both ways. Setting ValueEnumType
 * rebuilds the buttons. A user click writes the chosen enum into Value, and the ValueChanged
 * handler re-checks the matching button, with the myUpdate flag stopping each direction from
 * feeding back into the other. The overridden hooks apply the description, read-only state and
 * default-value highlighting to the label and buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq.Expressions;
using Rensatix.Attributes;
using Rensatix.Resources;
using Rensatix.Selrovo;


namespace Rensatix.Controls
{
    public class EnumRadioValueControl : ValueControl, INotifyPropertyChanged
    {

        private System.Windows.Forms.Label label1;

        private List<RadioButton> rbs = new List<RadioButton>();

        private System.ComponentModel.IContainer components = null;

        public EnumRadioValueControl()
        {
            InitializeComponent();
            ValueChanged += new PropertyChangedEventHandler(EnumRadioValueControl_ValueChanged);
        }


        /// <summary>
        /// te must be an enum type, since the ValueEnumType setter passes it to Enum.GetValues,
        /// which throws ArgumentException for any other type.
        /// </summary>
        public EnumRadioValueControl(Type te)
            : this()
        {
            ValueEnumType = te;
            

        }

        /// <summary>
        /// True only while the ValueChanged handler is setting Checked on the buttons, so
        /// rb_CheckedChanged ignores those programmatic changes.
        /// </summary>
        private bool myUpdate = false;

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (myUpdate)
                return;


            // Both the newly checked and the newly unchecked button raise CheckedChanged. Scanning
            // for the checked one makes either event store the same value, and if none is checked
            // Value is left as it was.
            foreach (RadioButton r in rbs)
                if (r.Checked)
                {
                    Value = r.Tag;
                    break;
                }


        }

        void EnumRadioValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;
            // Checks exactly the buttons whose Tag equals Value. The Tag holds a boxed enum, so a
            // Value of another type or null leaves every button unchecked.
            foreach (RadioButton r in rbs)
                r.Checked = r.Tag.Equals(Value);

            myUpdate = false;

        }



        private class TranslatedEnum
        {
            private Enum eValue;
            private string eText;

            public Enum Value
            {
                get
                {
                    return eValue;
                }
                set
                {
                    eValue = value;
                }
            }

            public string Text
            {
                get
                {
                    return eText;
                }
                set
                {
                    eText = value;
                }
            }


        }

        public Type ValueEnumType
        {
            set
            {

                //remove old boxes
                foreach(RadioButton r in rbs)
                    r.CheckedChanged -= new EventHandler(rb_CheckedChanged);

                // Old buttons are unhooked and removed from the control before the list is
                // cleared, so a rebuild leaves no stale buttons that could still write Value.
                foreach (RadioButton r in rbs.ToArray())
                    this.Controls.Remove(r);


                rbs.Clear();
                // Creates one button per value returned by Enum.GetValues, captioned via
                // Translate.GetEnumString and tagged with the enum value that a click will store.
                foreach (Enum i in Enum.GetValues(value))
                {
                    TranslatedEnum te = new TranslatedEnum();
                    te.Value = i;
                    te.Text = Translate.GetEnumString(i);


                    RadioButton r = new RadioButton();
                    r.Text = te.Text;
                    r.Tag=te.Value;                  
                    rbs.Add(r);
                }

                // Stacks the buttons below the label at x = 6, starting at y = 16 with 3 pixels
                // between them. With buttons 24 high, the tops are 16, 43 and 70.
                int t = 16;
                foreach (RadioButton r in rbs)
                {
                    r.Left = 6;
                    r.Top = t;
                    t += r.Height + 3;
                    this.Controls.Add(r);

                    r.CheckedChanged+=new EventHandler(rb_CheckedChanged);

                }


            }
        }


        #region ValueControl Members



        private void OnPropertyChanged(string p)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }
             

        public event PropertyChangedEventHandler PropertyChanged;

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {

            foreach (RadioButton rb in rbs)
            {
                rb.Enabled = !r;
            }
        }

        /// <summary>
        /// A non-default value is shown in bold on the label and on every button. The button fonts
        /// are derived from the label font, so they take its family and size.
        /// </summary>
        protected override void ShowDefault(bool def)
        {

            if (!def)
            {
                label1.Font = new Font(label1.Font, FontStyle.Bold); ;
                foreach (RadioButton rb in rbs)
                {
                    rb.Font = new Font(label1.Font, FontStyle.Bold); ;
                }
            }
            else
            {
                label1.Font = new Font(label1.Font, FontStyle.Regular); ;
                foreach (RadioButton rb in rbs)
                {
                    rb.Font = new Font(label1.Font, FontStyle.Regular); ;
                }
            }
        }

        #endregion


        private void EnumRadioValueControl_Load(object sender, EventArgs e)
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
            this.label1 = new System.Windows.Forms.Label();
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
            // EnumRadioValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "EnumRadioValueControl";
            this.Size = new System.Drawing.Size(169, 20);
            this.Load += new System.EventHandler(this.EnumRadioValueControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
