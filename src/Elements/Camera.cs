/*
 * Declares camera model (Fixed or Rotate) and temperature (Indoor or Outdoor) enums; the first
 * member of each is its zero default.
 */
using System.Windows.Forms;

using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    public enum CameraModel
    {
        Fixed,
        Rotate
    }

    public enum CameraTemperature
    {
        Indoor,
        Outdoor
    }

}
