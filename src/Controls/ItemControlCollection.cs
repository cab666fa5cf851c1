/*
 * Typed event-raising collection of ItemControl objects; it adds no members to its base.
 */
namespace Rensatix.Controls 
{
    using System.Windows.Forms;

    using Rensatix.Tools;

    public class ItemControlCollection : CollectionBaseEvent<ItemControl>
    {
        public ItemControlCollection()
            : base()
        {

        }
    }
}
