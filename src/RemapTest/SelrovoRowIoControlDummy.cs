/*
 * Value control that relays its value changes to an optional parent SelrovoRowIoControl. Every
 * value change sets WasWritten. Changes made through ParWrite are flagged by myUpdate so they do
 * not call back into MyParent, while other changes call MyParent.DoValueChanged. Description and
 * read-only settings are ignored, and toggling the default view asks the parent to CheckDef.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Rensatix.Controls;

namespace Rensatix.RemapTest
{
    public class SelrovoRowIoControlDummy
       : ValueControl
    {

        /// <summary>
        /// When this is null, value changes only set WasWritten and default-view toggles do
        /// nothing.
        /// </summary>
        public SelrovoRowIoControl MyParent = null;
        /// <summary>
        /// Set on every value change, including those made through ParWrite, and never cleared in
        /// this class.
        /// </summary>
        public bool WasWritten = false;

        public SelrovoRowIoControlDummy()
        {
            ValueChanged += new PropertyChangedEventHandler(SelrovoRowIoControlDummy_ValueChanged);
        }

        void SelrovoRowIoControlDummy_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            WasWritten = true;

            // Updates made through ParWrite stop here, so they do not call DoValueChanged on the
            // parent.
            if (myUpdate)
                return;
            if (MyParent != null)
                MyParent.DoValueChanged();
        }

        public ComboParserType ParserType;

        private bool myUpdate = false;
        /// <summary>
        /// Sets Value while myUpdate is raised so that the ValueChanged handler skips the parent;
        /// this works only if ValueChanged is raised synchronously inside the setter.
        /// </summary>
        public void ParWrite(int v)
        {
            myUpdate = true;

            Value = v;

            myUpdate = false;
        }




        /// <summary>
        /// The designer container, if any, is disposed only on an explicit Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelrovoRowIoControlDummy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SelrovoRowIoControlDummy";
            this.Size = new System.Drawing.Size(10, 10);
            this.ResumeLayout(false);

        }
        #endregion
        #region Not Implemented Functions

        #region Not Implemented Functions (Property Modifications)

        protected override void SetDescription(String d)
        {
            /* Do nothing */
        }
        protected override void SetReadOnly(bool r)
        {
            /* Do Nothing here --- READ ONLY CONTROLS*/
        }

        /* Called when toggling on and off default view */
        protected override void ShowDefault(bool def)
        {
            // Toggling the default view is passed to the parent so it can re-check its default
            // state.
            if (MyParent != null)
                MyParent.CheckDef();
        }
        #endregion /* Not Implemented Functions (Property Modification) */

        #endregion /* Not Implemented Functions */
    }
}
