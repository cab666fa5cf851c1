/*
 * Wraps a label and a NumericUpDown as a ValueControl for decimal values, keeping the spinner and
 * the base Value in step both ways. A spinner edit is copied into Value; a ValueChanged event from
 * the base copies Value back into the spinner, and the myUpdate flag stops that copy from being
 * written into Value again. The label shows the description and turns bold when ShowDefault is
 * called with false.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Rensatix.Controls
{
    public partial class DecimalValueControl : ValueControl, INotifyPropertyChanged
    {
        /// <summary>
        /// True only while IntValueControl_ValueChanged writes the spinner, so
        /// numericUpDown1_ValueChanged can tell that write apart from a user edit.
        /// </summary>
        private bool myUpdate = false;

        public DecimalValueControl()
        {
            InitializeComponent();
            numericUpDown1.ValueChanged += new EventHandler(numericUpDown1_ValueChanged);
            ValueChanged += new PropertyChangedEventHandler(IntValueControl_ValueChanged);
        }

        void IntValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;
            // NumericUpDown throws for a value outside its range, which the designer sets to 0
            // through 999999.
            numericUpDown1.Value = (decimal)Value;
            myUpdate = false;
        }

        public int DecimalPlaces
        {
            get
            {
                return numericUpDown1.DecimalPlaces;
            }
            set
            {
                numericUpDown1.DecimalPlaces = value;
            }
        }

        /// <summary>
        /// Skipped while myUpdate is set; otherwise the spinner's value becomes Value.
        /// </summary>
        void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (myUpdate)
                return;
            Value = numericUpDown1.Value;

        }

        protected void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        public new event PropertyChangedEventHandler PropertyChanged;
        
        private void DecimalValueControl_Load(object sender, EventArgs e)
        {

        }

        protected override void SetDescription(string d)
        {
            label1.Text = d;
        }

        protected override void SetReadOnly(bool r)
        {
            numericUpDown1.Enabled = !r;
        }

        protected override void ShowDefault(bool def)
        {
            if (!def)
            {
                // A new Font is built from the current one so only the style changes, not the
                // family or size.
                label1.Font = new System.Drawing.Font(label1.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                label1.Font = new System.Drawing.Font(label1.Font, System.Drawing.FontStyle.Regular);
            }
        }

        private void numericUpDown1_ValueChanged_1(object sender, EventArgs e)
        {

        }
    }
}
