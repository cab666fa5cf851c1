/*
 * Workspace item type with no behaviour beyond that of WorkspaceItem.
 */
using Rensatix.Resources;
using System.Windows.Forms;

namespace Rensatix.Items
{
    public class ButtonItem : WorkspaceItem
    {
        public ButtonItem() { }
    }
}
