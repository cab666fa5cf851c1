/*
 * Builds a settings editor by reflection. Assigning Setting clears the tabs and adds a page with
 * one value control per supported property type. Value types without a dedicated control get a
 * page of their own, built recursively. Each control records its owning Setting and property name,
 * and vc_ValueChanged writes every edit back through Setting.WriteProperty as it happens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Tools;
using Rensatix.Controls;
using System.Reflection;
using Rensatix.Resources;
using Rensatix.Attributes;
using Rensatix.Interfaces;
using Rensatix.Devices;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    public partial class SettingForm : OkCancelForm
    {
        /// <summary>
        /// Every value control created, across all pages, is collected here.
        /// </summary>
        private List<IValueConfig> vcs = new List<IValueConfig>();
        public Setting _setting;
        /// <summary>
        /// While true, vc_ValueChanged ignores edits instead of writing them to the Setting.
        /// </summary>
        private bool SkipValueChanged = false;

        public SettingForm()
            : base()
        {
            InitializeComponent();
            this._setting = new Setting();
        }


        public Setting Setting
        {
            get { return this._setting; }
            set
            {
                this._setting = value;
                // Only this setter rebuilds the pages. The constructor assigns the field directly,
                // so a new form shows no tabs until Setting is assigned.
                UpdateSetting();
            }
        }

        private void UpdateSetting()
        {
            tabControl1.TabPages.Clear();
            if (Setting == null) return;
            AddTabPage(tabControl1, Setting);
        }

        protected override void TranslateControl(System.Windows.Forms.Control c)
        {
            // Only buttons go through base translation; tab and value captions are already set
            // from Translate as they are built.
            if (c is Button)
                base.TranslateControl(c);
        }

        private void SettingForm_Load(object sender, EventArgs e)
        {
            
        }

        private void AddTabPage(TabControl tc, Setting s)
        {
            AddTabPage(tc, s, null, "");
        }

        /// <summary>
        /// c is the object whose properties are listed, and obj is its parent when c is a nested
        /// value. cPropName is the translated property text: it becomes the tab caption and also
        /// the name that nested edits are written back under.
        /// </summary>
        private void AddTabPage(TabControl tc, object c, object obj, string cPropName)
        {
            
            if (c == null) return;

            TabPage tp = new TabPage();
            tp.BackColor = System.Drawing.Color.FromArgb(189, 222, 202);

            tp.AutoScroll = true;
            tc.TabPages.Add(tp);
            if (cPropName.Length > 0)
            {
                tp.Text = cPropName;
            }
            else
            {
                tp.Text = Translate.GetSettingString(c.GetType());
            }


            FlowLayoutPanel flp = new FlowLayoutPanel();
            // The panel is 50 pixels narrower than the tab control and centred in it. For a width
            // of 268 it gets 218, at x = 134 - 109 = 25.
            flp.Size = new Size(tc.Size.Width - 50, 0);
            flp.Location = new Point(tc.Size.Width / 2 - flp.Size.Width /2, 0);
            flp.AutoSize = true;
            flp.FlowDirection = FlowDirection.TopDown;

            foreach (PropertyInfo pi in c.GetType().GetProperties())
            {
                if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
                    continue;

                // A property is skipped when it carries any Browsable attribute, whether that
                // attribute says true or false.
                if (pi.GetCustomAttributes(typeof(System.ComponentModel.BrowsableAttribute), true).Length > 0)
                    continue;

                ValueControl vc = null;
                object value = pi.GetValue(c, null);
                // The type checks run in order. Enums, strings and the listed structs match before
                // the class and primitive branches, and those two branches add nothing. A double
                // or a long therefore gets no control, and only other value types reach the
                // recursive branch.
                if (pi.PropertyType.Equals(typeof(bool)))
                {
                    vc = new BoolValueControl();
                }
                else if (pi.PropertyType.Equals(typeof(MultiBools)))
                {
                    vc = new MultiBoolValueControl((MultiBools)value);
                }
                else if (pi.PropertyType.Equals(typeof(MultiEnums)))
                {
                    vc = new MultiEnumValueControl((MultiEnums)value);
                }
                else if (pi.PropertyType.IsEnum)
                {
                    vc = new EnumValueControl(pi.PropertyType);
                }
                else if (pi.PropertyType.Equals(typeof(string)))
                {
                    vc = new TextValueControl();
                }
                else if (pi.PropertyType.Equals(typeof(IpAddr)))
                {
                    vc = new TextValueControl(TextValueType.IpAddr);
                }
                else if (pi.PropertyType.Equals(typeof(IpMask)))
                {
                    vc = new TextValueControl(TextValueType.IpMask);
                }
                else if (pi.PropertyType.Equals(typeof(int)))
                {
                    vc = new IntValueControl();
                }
                else if (pi.PropertyType.Equals(typeof(Size)))
                {
                    vc = new SizeValueControl();
                }
                else if (pi.PropertyType.Equals(typeof(Point)))
                {
                    vc = new PointValueControl();
                }
                else if (pi.PropertyType.IsClass)
                {
                }
                else if (pi.PropertyType.IsPrimitive)
                {
                }
                else
                {
                    string sect = Translate.GetPropertyString(c.GetType(), pi.Name);

                    // The value is the property's current boxed value. It becomes c in the nested
                    // call, and this object becomes obj there.
                    AddTabPage(tc, value, c, sect);
                }

                if (vc != null)
                {
                    vc.Description = Translate.GetPropertyString(c.GetType(), pi.Name);
                    vc.Value = value;
                    // Value and ValueDefault both start from the property's current value.
                    vc.ValueDefault = value;
                    vc.ReadOnly = pi.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0;
                    // TagSetting is set only when c or its direct parent is a Setting, so
                    // write-back covers the Setting itself and values one level below it.
                    if (c is Setting)
                        vc.TagSetting = (Setting)c;
                    else if (obj is Setting)
                    {
                        vc.TagSetting = (Setting)obj;
                        vc.Tag = c;
                        vc.TagSubName = cPropName;
                    }

                    vc.TagPropName = pi.Name;
                    vc.ValueChanged += new System.ComponentModel.PropertyChangedEventHandler(vc_ValueChanged);
                    this.vcs.Add(vc);
                    flp.Controls.Add(vc);
                }
            }


            tp.Controls.Add(flp);
        }

        void vc_ValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (SkipValueChanged)
                return;

            ValueControl vc = (ValueControl)sender;
            // A Tag marks a field of a nested value. The field is set by reflection on the boxed
            // copy held in Tag, and the whole box is then written to the Setting under TagSubName,
            // because changing the copy alone would not reach the Setting.
            if (vc.Tag != null)
            {
                Type subType = vc.Tag.GetType();
                PropertyInfo subSetting = subType.GetProperty(vc.TagPropName);
                subSetting.SetValue(vc.Tag, vc.Value, null);
                vc.TagSetting.WriteProperty(vc.TagSubName, vc.Tag);
            }
            else
                vc.TagSetting.WriteProperty(vc.TagPropName, vc.Value);

        }

        
    }
}
