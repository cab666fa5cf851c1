/*
 * Three boolean flags, stored and read through ReadProperty and WriteProperty with a lambda naming
 * each property. Each getter unboxes to bool, so a stored null or a non-bool value would throw.
 */
namespace Rensatix.Devices
{
    public class EipiVoicePromptConfig : EipiBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public bool ConnSetupEnabled
        {
            get { return (bool)ReadProperty(() => ConnSetupEnabled); }
            set { WriteProperty(() => ConnSetupEnabled, value); }
        }

        public bool ConnFailEnabled
        {
            get { return (bool)ReadProperty(() => ConnFailEnabled); }
            set { WriteProperty(() => ConnFailEnabled, value); }
        }
    }
}
