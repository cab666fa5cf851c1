/*
 * Keeps setting values in a dictionary keyed by property name and raises PropertyChanged when a
 * written value differs from the stored one. Callers name a property either by string or by a
 * lambda such as () => Priority, and GetMemberName pulls the name out of the expression tree.
 * Clone copies the dictionary but shares its values, while CreateCopy also clones every value that
 * implements ICloneable. CopyFromSettings works on the other kind of storage: it copies public
 * read-write CLR properties by reflection and does not touch the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Reflection;

namespace Rensatix.Settings
{
    /// <summary>
    /// Base Settings class.
    /// Provides a generic way to manage settings (on form controls, parameters, etc)
    /// </summary>
    public class Setting : ICloneable, INotifyPropertyChanged, INotifyPropertyChanging
    {
        #region Events

         public event PropertyChangedEventHandler PropertyChanged;

         protected void OnPropertyChanged(Expression<Func<object>> e)
         {
             OnPropertyChanged(Setting.GetMemberName(e));
         }

         protected void OnPropertyChanged(string pname)
         {
             // A null event means there are no subscribers, so nothing is raised.
             if (this.PropertyChanged != null)
                 PropertyChanged(this, new PropertyChangedEventArgs(pname));
         }

         public event PropertyChangingEventHandler PropertyChanging;

         protected void OnPropertyChanging(Expression<Func<object>> e)
         {
             OnPropertyChanging(Setting.GetMemberName(e));
         }

         protected void OnPropertyChanging(string pname)
         {
             if (this.PropertyChanging != null)
                 PropertyChanging(this, new PropertyChangingEventArgs(pname));
         }

        #endregion

        #region Internal

         /// <summary>
         /// Backs ReadProperty and WriteProperty; a key that is absent reads as null.
         /// </summary>
         Dictionary<string, object> PropData = new Dictionary<string, object>();

        #endregion
 
       
        public Setting()
        {

        }

        /// <summary>
        /// MemberwiseClone copies the dictionary reference, so the copy gets its own dictionary,
        /// but both instances still share the same value objects.
        /// </summary>
        public object Clone()
        {
            Setting newSetting = (Setting)this.MemberwiseClone();
            newSetting.PropData = new Dictionary<string, object>(this.PropData);
            return (newSetting);
        }

        /// <summary>
        /// Goes one level deeper than Clone by cloning each ICloneable value. MemberwiseClone also
        /// copies the event delegate fields, so handlers on the original stay attached to the copy.
        /// </summary>
        public virtual Setting CreateCopy()
        {
            Setting newSetting = (Setting)this.MemberwiseClone();

            newSetting.PropData = new Dictionary<string, object>();

            foreach (KeyValuePair<string,object> kp in this.PropData)
             {
                 if (kp.Value is ICloneable)
                 {
                     newSetting.PropData[kp.Key] = ((ICloneable)kp.Value).Clone();
                 }
                 else
                 {
                     newSetting.PropData[kp.Key] = kp.Value;
                 }
             }
            
            return(newSetting);
        }

        /// <summary>
        /// Reads each property from s with this instance's PropertyInfo, so s must be of this
        /// runtime type or derived from it, or GetValue throws.
        /// </summary>
        public virtual void CopyFromSettings(Setting s)
        {
            System.Type theType = this.GetType();
            PropertyInfo[] props;

             props = theType.GetProperties();

             PropertyInfo p;
             object ourProp;
             object sProp;

             for (int i = 0; i < props.Length; i++)
             {
                 p = props[i];
                 //Get rid of these:
                 if (!p.CanRead || !p.CanWrite)
                     continue;

                 ourProp = p.GetValue(this, null);
                 sProp = p.GetValue(s, null);
                 p.SetValue(this, sProp, null);
             }

        }
		/// <summary>
        ///  This is the option that works for properties.
        /// </summary>
        public static string GetMemberName(Expression<Func<object>> e)
        {
            // Boxing a value-type property to object wraps it in a Convert node, so () => Priority
            // arrives as a UnaryExpression around the member. A reference-type property such as ()
            // => Name is a bare MemberExpression.
            if (e.Body is UnaryExpression)
            {
                MemberExpression mbody = (MemberExpression)((UnaryExpression)e.Body).Operand;

                return mbody.Member.Name;
            }
            if (e.Body is MemberExpression)
            {
                MemberExpression mbody = (MemberExpression)e.Body;

                return mbody.Member.Name;
            }

            else if (e.Body is MethodCallExpression)
            {
                // Expects an indexer-style call whose first argument is a captured local. With i =
                // 3 the result is "[3]". Any other shape of expression yields "".
                MethodCallExpression mce = (MethodCallExpression)e.Body;
                var expression = (MemberExpression)mce.Arguments[0];
                var constant = (ConstantExpression)expression.Expression;
                object container = constant.Value;
                FieldInfo fi = container.GetType().GetField(expression.Member.Name);
                object value = fi.GetValue(container);

                return (string.Format("[{0}]", value));
            }
            return "";
        }

        public object ReadProperty(Expression<Func<object>> e)
        {
            return(this.ReadProperty(Setting.GetMemberName(e)));
        }

        public T ReadProperty<T>(Expression<Func<T>> e)
        {
            // The body must be a bare member access; if the key is missing and T is a value type,
            // unboxing the null throws.
            return((T)this.ReadProperty(((MemberExpression)e.Body).Member.Name));
        }

        public void WriteProperty(Expression<Func<object>> e, object val)
        {
            this.WriteProperty(Setting.GetMemberName(e), val);
        }

        /// <summary>
        /// A stored null and a missing key give the same result.
        /// </summary>
        private object ReadProperty(string pname)
        {
            object oval = null;

            if (this.PropData.ContainsKey(pname))
            {
                oval=this.PropData[pname];
            }

            return(oval);
        }

        /// <summary>
        /// Stores the value first so handlers read the new one, then raises PropertyChanged only on
        /// a real change: writing boxed 5 over 5 is equal and raises nothing, and null over null
        /// raises nothing. PropertyChanging is not raised.
        /// </summary>
        public void WriteProperty(string pname, object val)
        {
            object oval = null;

             if (this.PropData.ContainsKey(pname))
             {
                 oval = this.PropData[pname];
             }

             this.PropData[pname] = val;

             if (oval != null && val == null)
             {
                 OnPropertyChanged(pname);
             }
             else if (oval == null && val != null)
             {
                 OnPropertyChanged(pname);
             }
            else if (oval != null && val != null)
             {
                 if (!oval.Equals(val))
                 {
                     OnPropertyChanged(pname);
                 }
             }
        }
    }
}
