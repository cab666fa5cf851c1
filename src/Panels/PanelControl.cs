/*
 * NewControl chooses the panel subclass from the element's type, then sets Project and Element.
 * Setting Element moves the PropertyChanged subscription from the old element to the new one and
 * refreshes. Each later property change calls ElementUpdated again, on the UI thread. Subclasses
 * override ElementUpdated to redraw their contents; the base shows only the element's name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Settings;

namespace Rensatix.Panels
{
    /// <summary>
    /// Front panel of an element (Detail › FrontPanel tab, FrontPanel form);
    /// switches get their own panel with the port controls.
    /// </summary>
    public partial class PanelControl : UserControl
    {
        private Element _element;

        public PanelControl()
        {
            InitializeComponent();
        }

        public static PanelControl NewControl(Project p, Element el)
        {
            PanelControl pc;
            // The more specific type is tested first; if it also derives from SwitchElement,
            // reversing the tests would give it the plain SwitchPanel.
            if (el is Switch2G217EElement)
                pc = new Switch2G217Panel();
            else if (el is SwitchElement)
                pc = new SwitchPanel();
            else
                pc = new PanelControl();

            pc.Project = p;
            pc.Element = el;
            return pc;
        }

        public Project Project { get; set; }

        public Element Element
        {
            get { return _element; }
            set
            {
                // Unsubscribing from the previous element keeps it from updating a panel that now
                // shows another element.
                if (_element != null)
                    _element.PropertyChanged -= new PropertyChangedEventHandler(Element_PropertyChanged);
                _element = value;
                if (_element != null)
                    _element.PropertyChanged += new PropertyChangedEventHandler(Element_PropertyChanged);
                ElementUpdated();
            }
        }

        void Element_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // PropertyChanged may be raised on a worker thread; BeginInvoke queues the same
                // handler on the control's thread without blocking the sender.
                BeginInvoke(new PropertyChangedEventHandler(Element_PropertyChanged), sender, e);
                return;
            }
            ElementUpdated();
        }

        /// <summary>
        /// Called when the element is set or one of its properties changes.
        /// </summary>
        protected virtual void ElementUpdated()
        {
            // A null element clears the name label.
            lbl_Name.Text = Element == null ? "" : Element.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing here keeps the element from calling into this control after it is
                // disposed.
                if (_element != null)
                    _element.PropertyChanged -= new PropertyChangedEventHandler(Element_PropertyChanged);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
