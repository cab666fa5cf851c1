/*
 * Describes a named property with a current value, an optional template and a read-cache flag.
 * When the value is set and the template is a MultiBools or MultiEnums, the item names from the
 * template are copied onto the new value item by item.
 */
using System;

namespace Rensatix.Devices
{
    public class PropDescriptor
    {
        private object _value;
        private string _name;
        private object _template = null;

        public object Template
        {
            get { return _template; }
            set { _template = value; }
        }

        public PropDescriptor(string name)
        {
            _name = name;
            DisableReadCache = false;
        }

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // The exact-type check skips subclasses. The value must be the same type and
                // non-null, and the template needs at least as many items as the value.
                if (Template != null)
                {
                    // apply value to the template to copy out the names
                    if (Template.GetType().Equals(typeof(MultiBools)))
                    {
                        MultiBools inValues = (MultiBools)Template;
                        MultiBools outValues = (MultiBools)_value;
                        // Names are copied by index, so the template's item order must match the
                        // value's.
                        for (int i = 0; i < outValues.Count; i++)
                        {
                            outValues[i].Name = inValues[i].Name;
                        }
                    }
                    else if (Template.GetType().Equals(typeof(MultiEnums)))
                    {
                        MultiEnums inValues = (MultiEnums)Template;
                        MultiEnums outValues = (MultiEnums)_value;
                        for (int i = 0; i < outValues.Count; i++)
                        {
                            outValues[i].Name = inValues[i].Name;
                        }
                    }
                }
            }
        }

        public string Name
        {
            get { return _name; }
        }

        private bool _DisableReadCache = false;
        public bool DisableReadCache
        {
            get
            {
                return _DisableReadCache;
            }
            set
            {
                _DisableReadCache = value;
            }
        }

        public PropDescriptor CreateCopy()
        {
            // MemberwiseClone is shallow, so the copy shares the same value and template objects.
            PropDescriptor newOne = (PropDescriptor)MemberwiseClone();
            return newOne;
        }
    }
}
