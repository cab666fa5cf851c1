/*
 * Keeps a setting's current value, default value, description and read-only flag, and leaves the
 * visible work to three virtual hooks that subclasses override. Setting Value refreshes the
 * default marking through ShowDefault and then raises ValueChanged, while setting ValueDefault
 * only refreshes the marking. The Tag properties only store references for callers, and nothing
 * here reads them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Controls
{
    /// <summary>
    /// Base of the value editors built by the config, status and setting forms.
    /// </summary>
    public class ValueControl : UserControl, IValueConfig
    {
        private object _value;
        private object _valueDefault;
        private string _description;
        private bool _readOnly;

        public ValueControl()
        {
        }

        public event PropertyChangedEventHandler ValueChanged;

        public object Value
        {
            get { return _value; }
            set
            {
                // Every assignment raises ValueChanged, even when the new value equals the old
                // one, and ShowDefault runs before listeners are notified.
                _value = value;
                ShowDefault(IsDefault);
                OnValueChanged("Value");
            }
        }

        public object ValueDefault
        {
            get { return _valueDefault; }
            set
            {
                _valueDefault = value;
                ShowDefault(IsDefault);
            }
        }

        public bool IsDefault
        {
            // object.Equals compares boxed values by content, so an int 5 equals a default of 5.
            // Two nulls also count as default.
            get { return object.Equals(_value, _valueDefault); }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                SetDescription(value);
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                SetReadOnly(value);
            }
        }

        public string TagPropName { get; set; }
        public string TagSubName { get; set; }
        public BaseConfig TagConfig { get; set; }
        public Setting TagSetting { get; set; }

        protected void OnValueChanged(string prop)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // can't leave a null handler to invoke.
            PropertyChangedEventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(prop));
            }
        }

        protected virtual void SetDescription(string d)
        {
        }

        protected virtual void SetReadOnly(bool r)
        {
            // The base class disables the whole control. Subclasses override this to toggle only
            // their input controls.
            Enabled = !r;
        }

        protected virtual void ShowDefault(bool def)
        {
        }
    }
}
