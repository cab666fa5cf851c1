using System.ComponentModel;
using System.Windows.Forms;
using System.Management;

namespace Rensatix.Panels
{
    public class Port100TxControl : PortTwistControl
    {
        public Port100TxControl() : base()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on an explicit Dispose, not from a finalizer; the
            // null check covers a control disposed before InitializeComponent ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after this control's own components.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
		}

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
