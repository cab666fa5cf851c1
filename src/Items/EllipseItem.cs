using Rensatix.Controls;

namespace Rensatix.Items
{
    /// <summary>
    /// Represents an elliptical geometric shape that can be placed on the workspace.
    /// </summary>
    public class EllipseItem : FillHatchItem
    {
        /// <summary>
        /// Gets the shape control for this item based on the current item properties. 
        /// </summary>
        /// <returns>A new instance of the <see cref="EllipseControl">control</see> 
        /// that represents the shape.</returns>
        public override ItemControl CreateControl()
        {
            // A new control is built on every call, so each caller gets its own control bound to
            // this item.
            EllipseControl control = new EllipseControl(this);
            return control;
        }
    }
}
