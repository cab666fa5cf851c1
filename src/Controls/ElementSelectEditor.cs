/*
 * Provides a resizable drop-down property editor. When the host supplies a Windows Forms editor
 * service, it opens an ElementListControl loaded with the edited object's project and the current
 * value. It returns whatever value the control holds once the drop-down closes.
 */
using System;
using System.Drawing.Design;

namespace Rensatix.Controls
{
  public class ElementSelectEditor : UITypeEditor
  {
    public override bool IsDropDownResizable
    {
      get { return true; }
    }

    public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
    {
      return false;
    }

    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      System.Windows.Forms.Design.IWindowsFormsEditorService serv = null;
      if (provider != null)
      {
        serv = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
      }
      // Without a provider or service, no drop-down opens, so the result is the Value of a freshly
      // created control rather than the value passed in.
      ElementListControl ev = new ElementListControl();
      if (serv != null)
      {
        // The edited object must implement Interfaces.IProject, otherwise this cast throws
        // InvalidCastException.
        Interfaces.IProject project = (Interfaces.IProject)context.Instance;
        ev.Project = project.Project;
        ev.Value = value;
        ev.serv = serv;
        serv.DropDownControl(ev);
      }
      return ev.Value;
    }

    public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }
  }
}
