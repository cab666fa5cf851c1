/*
 * User control that fills itself with a docked TabControl holding one page for a
 * BasicIxnerenConfig built with fixed values. The constructor runs the designer setup first.
 * CreateTabControl then builds the config, and CreateTabPage wraps it in a scrollable page that
 * contains a ConfigPanelControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Devices;

namespace Rensatix.Controls
{
    public class ConfigTabControl : UserControl
    {

        public ConfigTabControl()
        {
            InitializeComponent();
            TabControl tc = CreateTabControl();
            tc.Dock = DockStyle.Fill;
            Controls.Add(tc);
        }

        private TabControl CreateTabControl()
        {
            TabControl tc = new TabControl();
            
            // The config's values are fixed here, so every instance of this control shows the same
            // device entry.
            BasicIxnerenConfig c = new BasicIxnerenConfig();
            c.Description = "popis";
            c.Product = ProductIxneren.Device200M14;
            c.Serial = "123";
            c.Version = 23;

            TabPage tp = CreateTabPage(c);
            tc.TabPages.Add(tp);
            return tc;
        }

        private TabPage CreateTabPage(BaseConfig c)
        {
            TabPage page = new TabPage();
            page.BackColor = Color.FromArgb(189, 222, 202);
            // AutoScroll lets the page scroll when the config panel is larger than the visible tab
            // area.
            page.AutoScroll = true;
            // Tag keeps the config reachable from the page itself.
            page.Tag = c;
            ConfigPanelControl cp = new ConfigPanelControl();
            cp.AddConfig(c);
            page.Controls.Add(cp);
            return page;
        }


        /// <summary>
        /// Designer container that stays null unless the designer adds components; Dispose releases
        /// it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfigTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConfigTabControl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
