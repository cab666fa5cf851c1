/*
 * Builds an editing page for a configuration object by reflection. Assigning Conf clears the tab
 * control and, for a non-null object, adds one tab titled by translating the object's runtime type
 * name. Each public property with a supported type gets a matching value control, stacked top-down
 * in a flow panel. When a control reports a change, the shared handler writes the new value back
 * into the same object through WriteProperty, so edits go straight into the object held in Conf.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Rensatix.Devices;

namespace Rensatix.Forms
{
    public partial class PinConfigForm : ConfigIxnerenForm
    {
        /// <summary>
        /// Only the Conf setter assigns this field, so every assignment also rebuilds the tabs.
        /// </summary>
        BaseConfig _conf;

        public PinConfigForm()
        {
            InitializeComponent();
        }

        public BaseConfig Conf
        {
            get { return _conf; }
            set
            {
                _conf = value;
                // Runs on every set, including re-setting the same object, in which case values
                // already written back become the new initial values.
                UpdateConfig();
            }
        }

        protected override void TranslateControl(Control c)
        {
        }

        private void UpdateConfig()
        {
            // Clearing before the null check means a null Conf leaves an empty tab control rather
            // than the previous object's page.
            tabControl1.TabPages.Clear();
            if (Conf == null) return;

            AddTabPage(tabControl1, Conf);

        }

        private void AddTabPage(TabControl tc, BaseConfig c)
        {
            if (c == null) return;
            TabPage tp1 = new TabPage();
            tp1.BackColor = Color.FromArgb(189, 222, 202);
            tp1.AutoScroll = true;
            tp1.Text = Rensatix.Resources.Translate.GetConfigString(c.GetType().Name);


            FlowLayoutPanel flow = new FlowLayoutPanel();
            // The width leaves a 50 pixel margin, and the zero height is grown by AutoSize as
            // controls are added. With the designer width of 437 the panel is 387 wide and placed
            // at x = 218 - 193 = 25.
            flow.Size = new Size(tc.Size.Width - 50, 0);
            flow.Location = new Point(tc.Size.Width / 2 - flow.Size.Width / 2, 0);
            flow.AutoSize = true;
            flow.FlowDirection = FlowDirection.TopDown;

            //////////////////////////////////
            // Show property fields in form //
            //////////////////////////////////
            foreach (System.Reflection.PropertyInfo p in c.GetType().GetProperties())
            {

                // Hidden properties are skipped before GetValue, so their getters are not called.
                if (p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueDoNotDisplayAttribute), true).Length > 0)
                    continue;

                Rensatix.Controls.ValueControl vc = null;

                // This single read feeds both Value and ValueDefault below, and the MultiBools and
                // MultiEnums constructors.
                object val = p.GetValue(c, null);

                // Types are matched by exact equality in this order, so a nullable or derived type
                // matches no branch and its property is skipped.
                if (p.PropertyType.Equals(typeof(Boolean)))
                {
                    vc = new Rensatix.Controls.BoolValueControl();
                }
                else if (p.PropertyType.Equals(typeof(MultiBools)))
                {
                    vc = new Rensatix.Controls.MultiBoolValueControl((MultiBools)val);
                }
                else if (p.PropertyType.Equals(typeof(MultiEnums)))
                {
                    vc = new Rensatix.Controls.MultiEnumValueControl((MultiEnums)val);
                }
                else if (p.PropertyType.IsEnum)
                {
                    vc = new Rensatix.Controls.EnumValueControl(p.PropertyType);
                }
                else if (p.PropertyType.Equals(typeof(string)))
                {
                    vc = new Rensatix.Controls.TextValueControl();
                }
                else if (p.PropertyType.Equals(typeof(IpAddr)))
                {
                    vc = new Rensatix.Controls.TextValueControl(Rensatix.Controls.TextValueType.IpAddr);
                }
                else if (p.PropertyType.Equals(typeof(Devices.IpMask)))
                {
                    vc = new Rensatix.Controls.TextValueControl(Rensatix.Controls.TextValueType.IpMask);
                }
                else if (p.PropertyType.Equals(typeof(Devices.MacAddr)))
                {
                    vc = new Rensatix.Controls.MacAddrValueControl();
                }
                else if (p.PropertyType.Equals(typeof(Int32)))
                {

                    // Each limit attribute is optional; when one is absent the control keeps
                    // whatever default it has for that setting.
                    Rensatix.Controls.IntValueControl ivc = new Rensatix.Controls.IntValueControl();

                    if (p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueMinValueAttribute), true).Length > 0)
                    {
                        Rensatix.Attributes.ValueMinValueAttribute vmv =
                            (Rensatix.Attributes.ValueMinValueAttribute)
                            p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueMinValueAttribute), true)[0];

                        ivc.MinVal = vmv.MinValue;
                    }
                    if (p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueMaxValueAttribute), true).Length > 0)
                    {
                        Rensatix.Attributes.ValueMaxValueAttribute vmv =
                            (Rensatix.Attributes.ValueMaxValueAttribute)
                            p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueMaxValueAttribute), true)[0];

                        ivc.MaxVal = vmv.MaxValue;
                    }
                    if (p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueDecimalPointAttribute), true).Length > 0)
                    {
                        Rensatix.Attributes.ValueDecimalPointAttribute vmv =
                            (Rensatix.Attributes.ValueDecimalPointAttribute)
                            p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueDecimalPointAttribute), true)[0];

                        ivc.DecPoint = vmv.DecimalPlaces;
                    }
                    if (p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueIncValueAttribute), true).Length > 0)
                    {
                        Rensatix.Attributes.ValueIncValueAttribute vmv =
                            (Rensatix.Attributes.ValueIncValueAttribute)
                            p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueIncValueAttribute), true)[0];

                        ivc.IncVal = vmv.IncValue;
                    }

                    // Called once, after MinVal, MaxVal, DecPoint and IncVal are set and before
                    // Value is assigned below.
                    ivc.ValUpdate();
                    vc = ivc;
                }
                else
                {
                    // Properties of any other type get no control and do not appear on the page.
                    continue;
                }
                // Looked up by type name and property name, the same type name that titles the
                // tab.
                vc.Description = Rensatix.Resources.Translate.GetConfigPropertyString(c.GetType().Name, p.Name);
                vc.Value = val;
                // Default and current value start out equal, both taken from the object as it was
                // when Conf was set.
                vc.ValueDefault = val;
                vc.ReadOnly = (p.GetCustomAttributes(typeof(Rensatix.Attributes.ValueReadOnlyAttribute), true).Length > 0) ? true : false;
                // TagConfig and TagPropName let the one shared handler find which object and
                // property to write.
                vc.TagConfig = c;
                vc.TagPropName = p.Name;
                // Subscribed only after Value and ValueDefault are assigned, so any event raised
                // by those assignments does not reach vc_ValueChanged.
                vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);
                flow.Controls.Add(vc);
            }

            tp1.Controls.Add(flow);

            tc.TabPages.Add(tp1);
        }

        void vc_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast holds for the controls wired up in AddTabPage, since only ValueControl
            // instances subscribe this handler.
            Rensatix.Controls.ValueControl vc = (Rensatix.Controls.ValueControl)sender;
            // The write goes by property name through the config's WriteProperty rather than
            // through PropertyInfo.SetValue.
            vc.TagConfig.WriteProperty(vc.TagPropName, vc.Value);
        }

        private void PinConfigForm_Load(object sender, EventArgs e)
        {

        }


    }
}
