/*
 * Lists the project elements that match Category and tracks one selected element as Value. Setting
 * Project or Category rebuilds the list and reselects the current Value, while setting Value only
 * moves the selection. A user selection goes straight into _value, and a double click closes the
 * editor service's drop-down if serv is set.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Rensatix.Elements;
using Rensatix.Settings;

namespace Rensatix.Controls
{
    /// <summary>
    /// List of the project elements of one category; Value is the selected element.
    /// Also the drop-down of ElementSelectEditor (serv).
    /// </summary>
    public class ElementListControl : UserControl
    {
        private System.Windows.Forms.ListBox listBox1;
        private System.ComponentModel.IContainer components = null;
        private Project _project;
        private ElementListCategory _category;
        private object _value;
        private bool myUpdate = false;

        /// <summary>
        /// Public field set by the host; while it is null, a double click does nothing.
        /// </summary>
        public IWindowsFormsEditorService serv;

        public ElementListControl()
        {
            InitializeComponent();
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.DisplayMember = "Name";
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(182, 182);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // ElementListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox1);
            this.Name = "ElementListControl";
            this.Size = new System.Drawing.Size(182, 182);
            this.ResumeLayout(false);
        }

        public Project Project
        {
            get { return _project; }
            set
            {
                _project = value;
                UpdateList();
            }
        }

        public ElementListCategory Category
        {
            get { return _category; }
            set
            {
                _category = value;
                UpdateList();
            }
        }

        public object Value
        {
            get { return _value; }
            set
            {
                // Stored before SelectValue so the lookup uses the new value; if it is not in the
                // list, nothing is selected.
                _value = value;
                myUpdate = true;
                SelectValue();
                myUpdate = false;
            }
        }

        private bool IsInCategory(Element el)
        {
            switch (Category)
            {
                case ElementListCategory.VirtualLan485:
                    return el is VirtualLan485Element;
                case ElementListCategory.Cable:
                    return el is CableElement;
                case ElementListCategory.Rele:
                    return el is ReleElement;
                default:
                    // Any category not matched above accepts every element.
                    return true;
            }
        }

        private void UpdateList()
        {
            myUpdate = true;
            // Each Project or Category assignment rebuilds the list from scratch with a full pass
            // over Project.Elements; with no Project, the list stays empty.
            listBox1.Items.Clear();
            if (Project != null)
            {
                foreach (Element el in Project.Elements)
                {
                    if (IsInCategory(el)) listBox1.Items.Add(el);
                }
            }
            SelectValue();
            myUpdate = false;
        }

        private void SelectValue()
        {
            // IndexOf gives -1 for an element that is not listed, e.g. one from another category,
            // and this clears the selection.
            listBox1.SelectedIndex = _value == null ? -1 : listBox1.Items.IndexOf(_value);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myUpdate) return;
            // Only user selections reach here; myUpdate filters out the list rebuilds and the
            // changes that Value makes.
            _value = listBox1.SelectedItem;
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            if (serv != null) serv.CloseDropDown();
        }
    }
}
