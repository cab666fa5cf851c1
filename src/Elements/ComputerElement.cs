/*
 * A device element whose display name is the localized TextStrings.ComputerElement string.
 */
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    public class ComputerElement : DeviceElement
    {
        public ComputerElement()
        {
            Name = TextStrings.ComputerElement;
        }

        
    }
}
