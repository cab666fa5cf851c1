/*
 * Element collection with events, inheriting all behaviour from CollectionBaseEvent<Element>.
 */
using Rensatix.Elements;
using Rensatix.Tools;

namespace Rensatix.Elements
{
    public class ElementCollection : CollectionBaseEvent<Element>
    {
    }

}
