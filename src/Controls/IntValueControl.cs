/*
 * Lets an integer Value be edited as a fixed-point number: the NumericUpDown shows the integer
 * divided by ten DecPoint times and scales it back when the user edits. Changes flow both ways,
 * and the myUpdate flag stops a programmatic update from echoing back into Value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Interfaces;

namespace Rensatix.Controls
{
    public partial class IntValueControl : ValueControl, INotifyPropertyChanged, IValueLimit
    {
        /// <summary>
        /// Set while the spinner is written from Value, so numericUpDown1_ValueChanged ignores that
        /// change instead of writing it back.
        /// </summary>
        private bool myUpdate = false;

        public IntValueControl()
        {
            InitializeComponent();
            MinVal = 0;
            MaxVal = 2000000000;
            IncVal = 1;
            DecPoint = 0;

            numericUpDown1.Maximum = 2000000000;
            numericUpDown1.ThousandsSeparator = true;
            numericUpDown1.ValueChanged += new EventHandler(numericUpDown1_ValueChanged);

            ValueChanged += new PropertyChangedEventHandler(IntValueControl_ValueChanged);
        }
        public bool HexDisplay
        {
            set
            {
                numericUpDown1.Hexadecimal = value;
            }
        }

        #region IValueLimit Members

        /// <summary>
        /// MinVal, MaxVal, IncVal and DecPoint are plain properties, so changing them does nothing
        /// to the spinner until this is called.
        /// </summary>
        public void ValUpdate()
        {
            numericUpDown1.Minimum = IntToDec(MinVal, DecPoint);
            numericUpDown1.Maximum = IntToDec(MaxVal, DecPoint);
            numericUpDown1.Increment = IntToDec(IncVal, DecPoint);
            numericUpDown1.DecimalPlaces = DecPoint;
        }
        /// <summary>
        /// Divides by ten p times, e.g. v = 12345, p = 2 gives 123.45; p of zero or less returns v
        /// unchanged.
        /// </summary>
        private decimal IntToDec(int v, int p)
        {
            decimal d = (decimal)v;
            for (int i = 0; i < p; i++)
            {
                d /= 10;
            }
            return d;
        }
        /// <summary>
        /// Inverse of IntToDec: 123.45 with p = 2 becomes 12345; the cast drops any remaining
        /// fraction toward zero, so 1.239 with p = 2 gives 123.
        /// </summary>
        private int DecToInt(decimal v, int p)
        {
            decimal d = v;
            for (int i = 0; i < p; i++)
            {
                d *= 10;
            }
            return (int)d;
        }
        /// <summary>
        /// The scaled number must lie within the Minimum and Maximum last set by ValUpdate, or
        /// NumericUpDown throws ArgumentOutOfRangeException.
        /// </summary>
        void IntValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;
            int v = (int)Value;
            numericUpDown1.Value = IntToDec(v, DecPoint);
            myUpdate = false;
        }

        public int MinVal { get; set; }
        public int MaxVal { get; set; }
        public int IncVal { get; set; }
        public int DecPoint { get; set; }
        #endregion

        /// <summary>
        /// Skipped while myUpdate is set, so a value pushed in from Value does not round-trip.
        /// </summary>
        void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            decimal d = numericUpDown1.Value;
            Value = DecToInt(d, DecPoint);
        }

        private void TextValueControl_Load(object sender, EventArgs e)
        {

        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
        protected void OnPropertyChanged(string prop)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            PropertyChangedEventHandler handler = PropertyChanged;

            // Event will be null if there are no subscribers
            if (handler != null)
            {
                // Use the () operator to raise the event.
                handler(this, new PropertyChangedEventArgs(prop));
            }
        }
        public new event PropertyChangedEventHandler PropertyChanged;

        private void IntValueControl_Load(object sender, EventArgs e)
        {

        }

        protected override void SetDescription(string d) { label1.Text = d; }
        protected override void SetReadOnly(bool r) { numericUpDown1.Enabled = !r; }
        /// <summary>
        /// The label is bold when def is false and regular when it is true.
        /// </summary>
        protected override void ShowDefault(bool def)
        {
            if (!def) label1.Font = new Font(label1.Font, FontStyle.Bold);
            else label1.Font = new Font(label1.Font, FontStyle.Regular);
        }
    }
}
