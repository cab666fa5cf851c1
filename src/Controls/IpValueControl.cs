/*
 * A WinForms user control that shows a caption above a text box holding an IP address, and bolds
 * the caption whenever the typed address differs from ValueIpDefault. Each text change parses the
 * box through ValueIp, restyles the label and raises PropertyChanged for "ValueIp".
 * ValueFromSettings subscribes to a Setting object so that any change on it copies one named
 * property, read by reflection, back into the text box.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net;

using System.Net.NetworkInformation;



using Rensatix.Attributes;
using Rensatix.Settings;
using Rensatix.Devices;


namespace Rensatix.Controls
{
    public partial class IpValueControl : UserControl, INotifyPropertyChanged
    {
        public IpValueControl()
        {
            InitializeComponent();

            // The default starts as IPAddress.Any, so IsDefault compares against it until a caller
            // sets ValueIpDefault.
            this.ValueIpDefault = IPAddress.Any;

            this.textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
        }

        void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Evaluating IsDefault parses the text; while the box holds something that is not an
            // address, the handler returns here, leaving the font as it was and raising no
            // PropertyChanged.
            try
            {
                IsDefault.ToString();
            }
            catch (Exception)
            {
                return;
            }


            if (!IsDefault)
            {
                // A new Font is built from the current one with only the style replaced.
                this.label1.Font = new Font(label1.Font, FontStyle.Bold);
            }
            else
            {
                this.label1.Font = new Font(label1.Font, FontStyle.Regular);

            }

            OnPropertyChanged("ValueIp");
        }

        
       

        private void IpValueControl_Load(object sender, EventArgs e)
        {
        }

        public String LabelText
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        public IPAddress ValueIp
        {
            // Parses on every read, so this throws whenever the text is not a valid IP address.
            get { return IPAddress.Parse(this.textBox1.Text); }
            set { this.textBox1.Text = value.ToString(); }
        }

        public IPAddress ValueIpDefault { get; set; }


        public bool ReadOnly
        {
            get { return this.textBox1.ReadOnly; }
            set 
            {
                this.textBox1.ReadOnly = value; 
            }
        }

        public int TextWidth
        {
            set
            {
                this.textBox1.Width = value;
            }
        }

        protected void OnPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;


        public bool IsDefault
        {
            get
            {
                return ValueIp.Equals(ValueIpDefault);
            }
        }

        public Setting TagSettings { get; set; }
        public BaseConfig TagConfig { get; set; }
        public System.Reflection.PropertyInfo TagPropertyInfo { get; set; }
        
        protected Setting ValSettings = null;
        protected String ValName = null;
        
        public void ValueFromSettings(Setting stgs, String sname)
        {
            this.ValSettings = stgs;
            this.ValName = sname;
            // The handler fires for every property change on stgs, not only sname, and reloads
            // that one property each time.
            this.ValSettings.PropertyChanged += new PropertyChangedEventHandler(ValSettings_PropertyChanged);
        }

        void ValSettings_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // sname must name an IPAddress property of the Setting's runtime type, or the lookup
            // or cast fails.
            this.ValueIp = (IPAddress)this.ValSettings.GetType().GetProperty(this.ValName).GetValue(this.ValSettings, null);
        }

        public void SetDefault()
        {
            // Going through ValueIp's setter changes the text, so TextChanged then restyles the
            // label and raises PropertyChanged.
            this.ValueIp = this.ValueIpDefault;
        }

    }
}
