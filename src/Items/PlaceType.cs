/*
 * Place kinds: Building is zero and the default, and Room is one.
 */
using System.Windows.Forms;
using Rensatix.Forms;
using Rensatix.Interfaces;

namespace Rensatix.Items
{
    public enum PlaceType
    {
        Building,
        Room
    }

}
