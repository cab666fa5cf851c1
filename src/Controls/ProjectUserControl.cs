/*
 * A Windows Forms user control base that holds a project and gives subclasses change notification
 * and a dictionary-backed property store. Assigning Project swaps the project and calls the
 * overridable ProjectUninstall and ProjectInstall hooks. Subclasses name properties with lambdas
 * such as () => Name. GetMemberName turns the lambda into a string key, and ReadProperty and
 * WriteProperty use that key to get and set values in PropData. WriteProperty raises
 * PropertyChanged only when the stored value really changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace Rensatix.Controls
{
    public class ProjectUserControl : UserControl, Rensatix.Interfaces.IProject, INotifyPropertyChanged, INotifyPropertyChanging
    {
        public ProjectUserControl():base()
        {
            InitializeComponent();
        }
        public Rensatix.Settings.Project _project;
        public Settings.Project Project
        {
            get
            {
                return _project;
            }
            set
            {
                // ProjectUninstall runs only when the reference changes, but ProjectInstall runs
                // on every assignment, even the same project again. Because _project starts null,
                // the first assignment calls ProjectUninstall(null), so overrides must accept
                // null.
                var p = _project;
                _project = value;
                
                if (p != _project)
                    ProjectUninstall(p);
                ProjectInstall(_project);
            }
        }
        protected virtual void ProjectInstall(Settings.Project p)
        {

        }
        protected virtual void ProjectUninstall(Settings.Project p)
        {

        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Событие происходит после изменения свойства
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// выбрасывает событие изменения свойства
        /// </summary>
        protected void OnPropertyChanged(Expression<Func<object>> e)
        {
            OnPropertyChanged(GetMemberName(e));
        }
        /// <summary>
        /// выбрасывает событие изменения свойства
        /// </summary>
        protected void OnPropertyChanged(string pname)
        {
            // The delegate is copied to a local first, so an unsubscribe between the null check
            // and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(pname));
                
            }
        }

        #endregion Members
        #region INotifyPropertyChanging Members

        /// <summary>
        /// Событие происходит перед изменением свойства
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// выбрасывает событие изменения свойства
        /// </summary>
        protected void OnPropertyChanging(Expression<Func<object>> e)
        {
            OnPropertyChanging(GetMemberName(e));
        }
        /// <summary>
        /// выбрасывает событие изменения свойства
        /// </summary>
        protected void OnPropertyChanging(string pname)
        {
            PropertyChangingEventHandler handler = this.PropertyChanging;
            if (handler != null)
            {
                
                handler(this, new PropertyChangingEventArgs(pname));
                
            }
        }
        #endregion Members

        /// <summary>
        /// Получить имя свойства
        /// </summary>
        public static string GetMemberName(Expression<Func<object>> e)
        {
            // A value-type property such as () => Active is boxed to object, so its body is a
            // Convert UnaryExpression wrapping the member access. A reference-type property such
            // as () => Cable is a bare MemberExpression. In either case the member must be a
            // direct member access.
            if (e.Body is UnaryExpression)
            {
                return ((e.Body as UnaryExpression).Operand as MemberExpression).Member.Name;
            }
            else if (e.Body is MemberExpression)
            {
                return (e.Body as MemberExpression).Member.Name;
            }
            else if (e.Body is MethodCallExpression)
            {
                // For a method call such as an indexer get_Item(i), the first argument must be a
                // captured local. That local is read through its closure field by reflection. If i
                // is 3, the name becomes "[3]".
                MethodCallExpression exp = e.Body as MethodCallExpression;
                MemberExpression expMember = exp.Arguments[0] as MemberExpression;
                
                var ce= expMember.Expression as ConstantExpression;

                var accessedObject = ce.Value;
                
                var fieldInfo = accessedObject.GetType().GetField(expMember.Member.Name);
                

                var value = fieldInfo.GetValue(accessedObject);
                return string.Format("[{0}]", value);
            }
            else return "";
        }

        /// <summary>
        /// Backing store keyed by the names from GetMemberName. A key that was never written reads
        /// back as null.
        /// </summary>
        Dictionary<string, object> PropData = new Dictionary<string, object>();

        /// <summary>
        /// Read property helper
        /// </summary>
        public object ReadProperty(Expression<Func<object>> e)
        {
            return this.ReadProperty(GetMemberName(e));
        }
        /// <summary>
        /// Write property helper
        /// </summary>
        public void WriteProperty(Expression<Func<object>> e, object val)
        {
            this.WriteProperty(GetMemberName(e), val);
        }
        private object ReadProperty(string pname)
        {
            object value = null;
            if (PropData.ContainsKey(pname))
            {
                value = PropData[pname];
            }
            return value;
        }
        /// <summary>
        /// The new value is stored before any event is raised, so handlers see it. Null to non-null
        /// and non-null to null both notify. Two nulls never notify. Two non-null values use
        /// Equals, so writing boxed true over boxed true raises nothing.
        /// </summary>
        private void WriteProperty(string pname, object val)
        {
            object value = null;
            
            if (PropData.ContainsKey(pname))
            {
                value = PropData[pname];
            }
            PropData[pname] = val;

            if (value != null && val == null)
            {
                OnPropertyChanged(pname);

            }
            else if (value == null && val != null)
            {
                OnPropertyChanged(pname);
            }
            else if (value != null && val != null)
            {
                if (!value.Equals(val))
                {
                    OnPropertyChanged(pname);
                }
            }
        }

        /// <summary>
        /// Creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
