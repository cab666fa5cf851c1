/*
 * Serializable settings whose constructor gives every property a non-null default: English,
 * monitor mode off, and an empty monitor file name and unlock password.
 */
using System;

namespace Rensatix.Settings
{
    /// <summary>
    /// Application settings kept in the user's settings (Properties.Settings.AppSetting).
    /// </summary>
    [Serializable]
    public class AppSetting
    {
        public AppSetting()
        {
            Language = Language.English;
            MonitorMode = false;
            MonitorFileName = "";
            MonitorUnlockPassword = "";
        }

        public Language Language { get; set; }

        public bool MonitorMode { get; set; }

        public string MonitorFileName { get; set; }

        public string MonitorUnlockPassword { get; set; }
    }
}
