using System;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Rensatix.Forms;
using Rensatix;
using Rensatix.Settings;
using Rensatix.Filters;
using Rensatix.Events;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Interfaces;
using Rensatix.Resources;
using Rensatix.Selrovo;

namespace Rensatix.Forms
{
    partial class ChooseSfpPortForm : ConfigIxnerenForm
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox ui_lb_Ports;
        private ComboBox ui_cb_Module;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ui_lb_Ports = new System.Windows.Forms.ListBox();
            this.ui_cb_Module = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ui_lb_Ports
            // 
            this.ui_lb_Ports.FormattingEnabled = true;
            this.ui_lb_Ports.Location = new System.Drawing.Point(13, 13);
            this.ui_lb_Ports.Name = "ui_lb_Ports";
            this.ui_lb_Ports.Size = new System.Drawing.Size(117, 134);
            this.ui_lb_Ports.TabIndex = 2;
            this.ui_lb_Ports.SelectedIndexChanged += new System.EventHandler(this.ui_lb_Ports_SelectedIndexChanged);
            // 
            // ui_cb_Module
            // 
            this.ui_cb_Module.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_Module.FormattingEnabled = true;
            this.ui_cb_Module.Location = new System.Drawing.Point(136, 13);
            this.ui_cb_Module.Name = "ui_cb_Module";
            this.ui_cb_Module.Size = new System.Drawing.Size(204, 21);
            this.ui_cb_Module.TabIndex = 3;
            this.ui_cb_Module.SelectedIndexChanged += new System.EventHandler(this.ui_cb_Module_SelectedIndexChanged);
            // 
            // ChooseSfpPortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 202);
            this.Controls.Add(this.ui_lb_Ports);
            this.Controls.Add(this.ui_cb_Module);
            this.DoubleBuffered = true;
            this.Name = "ChooseSfpPortForm";
            this.Text = "ChooseSfpPortForm";
            this.Load += new System.EventHandler(this.ChooseSfpPortForm_Load);
            this.Controls.SetChildIndex(this.ui_cb_Module, 0);
            this.Controls.SetChildIndex(this.ui_lb_Ports, 0);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
