/*
 * Lets the user edit an enum value through a combo box of translated labels. Setting ValueEnumType
 * fills the list and skips members marked ValueDoNotDisplay. Each ValueChanged event selects the
 * matching entry, adding a hidden member if it is now the value, and updates the read-only state
 * from ValueReadOnly. Picking an entry writes Value back, and myUpdate stops that write while the
 * control itself is setting the selection. ValueEnumType must be set before Value, since the
 * selection lookup requires a matching entry.
 */
namespace Rensatix.Controls 
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using Rensatix.Attributes;
    using Rensatix.Resources;

    public partial class EnumValueControl : ValueControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Pairs an enum member with its translated label; the combo box displays Text, and entries
        /// are matched to Value by their Value.
        /// </summary>
        private class TranslatedEnum
        {
            public Enum Value { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// True only while EnumValueControl_ValueChanged changes the selection, so the
        /// SelectedValueChanged that this raises does not assign Value again.
        /// </summary>
        private bool myUpdate = false;
		/// <summary>
		/// Set per value from ValueReadOnlyAttribute and combined with the control's ReadOnly in
		/// SetReadOnly.
		/// </summary>
		private bool valueReadOnly = false;

        public EnumValueControl()
            : base()
        {
            InitializeComponent();

            comboBox1.SelectedValueChanged += new EventHandler(comboBox1_SelectedValueChanged);
            this.ValueChanged += new PropertyChangedEventHandler(EnumValueControl_ValueChanged);
        }

        public EnumValueControl(Type te)
            : this()
        {
            this.ValueEnumType = te;
        }

        void EnumValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            myUpdate = true;

            // value was ValueDoNotDisplay : special case
            if (Value.GetType().GetMember(Value.ToString()).SingleOrDefault().GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), false).Length > 0
                && !this.comboBox1.Items.OfType<TranslatedEnum>().Any(t => object.Equals(t.Value, Value)))
            {
                TranslatedEnum tte = new TranslatedEnum();
                tte.Value = (Enum)Value;
                tte.Text = Translate.GetEnumString((Enum)Value);
                comboBox1.Items.Add(tte);
            }

            // Single throws unless exactly one entry matches, so the list must hold Value's enum
            // type; the block above supplies the entry for a hidden member.
            this.comboBox1.SelectedItem = this.comboBox1.Items.OfType<TranslatedEnum>().Where(t => object.Equals(t.Value, Value)).Single();

			// value was ValueReadOnly : another special case
			if (Value.GetType().GetMember(Value.ToString()).SingleOrDefault().GetCustomAttributes(typeof(ValueReadOnlyAttribute), false).Length > 0)
			{
				valueReadOnly = true;
			}
			else
			{
				valueReadOnly = false;
			}

			// Reapplies the control's current ReadOnly flag so a change in valueReadOnly takes
			// effect at once.
			SetReadOnly(ReadOnly);

            myUpdate = false;
        }

        /// <summary>
        /// React to selected enum changes in local comboBox.
        /// </summary>
        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            // The selection can be null, for example after the list is cleared by ValueEnumType.
            if (this.comboBox1.SelectedItem == null) return;

            this.Value = (this.comboBox1.SelectedItem as TranslatedEnum).Value;
        }

        private void OnPropertyChanged(string p)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(p));
            }
        }

		private void EnumValueControl_Load(object sender, EventArgs e)
		{
		}

		#region public properties

        public Type ValueEnumType
        {
            set
            {
                // Clearing also drops any hidden member that an earlier value added.
                this.comboBox1.Items.Clear();
                foreach (Enum item in Enum.GetValues(value))
                {
                    TranslatedEnum tte = new TranslatedEnum();
                    tte.Value = item;
                    tte.Text = Translate.GetEnumString(item);

                    // A skipped member can still appear later, added by
                    // EnumValueControl_ValueChanged once it becomes the current value.
                    if (item.GetType().GetMember(item.ToString()).SingleOrDefault().GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), false).Length > 0)
                    {
                        continue;
                    }

                    this.comboBox1.Items.Add(tte);
                }
                this.comboBox1.DisplayMember = "Text";
                this.comboBox1.ValueMember = "Value"; // may become confusing when ValueDoNotDisplay item selected
            }
        }

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		protected override void SetDescription(string d)
		{
			label1.Text = d;
		}

		protected override void SetReadOnly(bool r)
		{
			// Either flag disables the box: ReadOnly false with a ValueReadOnly member still gives
			// Enabled false.
			if (r || valueReadOnly)
			{
				comboBox1.Enabled = false;
			}
			else
			{
				comboBox1.Enabled = true;
			}
		}

		protected override void ShowDefault(bool def)
		{
			// The label is bold when the value is not the default and regular when it is.
			if (!def)
			{
				label1.Font = new Font(label1.Font, FontStyle.Bold);
			}
			else
			{
				label1.Font = new Font(label1.Font, FontStyle.Regular);
			}
		}



    }
}
