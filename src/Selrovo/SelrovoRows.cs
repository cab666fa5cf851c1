/*
 * An event-raising collection of SelrovoRow that adds no members of its own.
 */
using Rensatix.Selrovo;
using Rensatix.Tools;

namespace Rensatix.Selrovo
{
    public class SelrovoRows : CollectionBaseEvent<SelrovoRow>
    {
    }
}
