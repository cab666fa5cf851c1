/*
 * Application settings class with one user-scoped AppSetting value, stored as XML and reached
 * through the single Default instance wrapped by Synchronized.
 */
using System.Configuration;
using Rensatix.Settings;

namespace Rensatix.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public AppSetting AppSetting
        {
            get { return (AppSetting)this["AppSetting"]; }
            set { this["AppSetting"] = value; }
        }
    }
}
