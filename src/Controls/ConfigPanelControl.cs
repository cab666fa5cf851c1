using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Attributes;
using Rensatix.Devices;
using Rensatix.Resources;

namespace Rensatix.Controls
{
    /// <summary>
    /// The value controls of one config; changes are written back to the config.
    /// </summary>
    public class ConfigPanelControl : UserControl
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        public ConfigPanelControl()
        {
            InitializeComponent();
        }

        public void AddConfig(BaseConfig c)
        {
            foreach (PropertyInfo pi in c.GetType().GetProperties())
            {
                if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
                    continue;

                ValueControl vc = null;
                object val = pi.GetValue(c, null);
                if (pi.PropertyType.Equals(typeof(bool))) vc = new BoolValueControl();
                else if (pi.PropertyType.Equals(typeof(MultiBools))) vc = new MultiBoolValueControl((MultiBools)val);
                else if (pi.PropertyType.IsEnum) vc = new EnumValueControl(pi.PropertyType);
                else if (pi.PropertyType.Equals(typeof(string))) vc = new TextValueControl();
                else if (pi.PropertyType.Equals(typeof(IpAddr))) vc = new TextValueControl(TextValueType.IpAddr);
                else if (pi.PropertyType.Equals(typeof(IpMask))) vc = new TextValueControl(TextValueType.IpMask);
                else if (pi.PropertyType.Equals(typeof(int))) vc = new IntValueControl();
                else continue;

                vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pi.Name);
                vc.Value = val;
                vc.ValueDefault = val;
                vc.ReadOnly = pi.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0;
                vc.TagConfig = c;
                vc.TagPropName = pi.Name;
                vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);
                flowLayoutPanel1.Controls.Add(vc);
            }
        }

        void vc_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            ValueControl vc = (ValueControl)sender;
            vc.TagConfig.WriteProperty(vc.TagPropName, vc.Value);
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ConfigPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ConfigPanelControl";
            this.Size = new System.Drawing.Size(200, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
