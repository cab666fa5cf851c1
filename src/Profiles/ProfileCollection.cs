/*
 * Event-raising collection of Profile objects, adding nothing to CollectionBaseEvent.
 */
using Rensatix.Tools;

namespace Rensatix.Profiles
{
    public class ProfileCollection : CollectionBaseEvent<Profile>
    {
        public ProfileCollection()
        {
        }
    }
}
