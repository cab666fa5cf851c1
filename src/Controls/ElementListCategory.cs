/*
 * Categories used to group the entries of an element list.
 */
namespace Rensatix.Controls
{
    public enum ElementListCategory
    {
        VirtualLan485, Elements, Cable, Rele
    }
}
