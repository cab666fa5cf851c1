/*
 * Looks up localized strings from several resource classes. Every getter returns the resource
 * text, or the lookup key itself when the key is missing, so an untranslated entry shows its key.
 * Some getters build compound keys from type, enum or property names. SetLanguageDefault sets the
 * current thread's UI culture from the saved settings, and ResourceManager lookups made later on
 * that thread use that culture.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Rensatix.Settings;

namespace Rensatix.Resources
{
    public class Translate
    {
        /// <summary>
        /// When true, each missing key is appended to a log file as a "key=fallback" line. As
        /// false, no files are written.
        /// </summary>
        static bool EnableFileLog = false;

        public static void SetLanguageDefault()
        {
            Rensatix.Settings.Language language = Rensatix.Settings.Language.English;   // MainForm's fallback when the stored settings can't be read
            // Any exception while reading the settings leaves English in place.
            try { language = Properties.Settings.Default.AppSetting.Language; } catch { }
            // Only the calling thread's UI culture changes. Other threads keep their own culture.
            switch (language)
            {
                case Rensatix.Settings.Language.Czech:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("cs");
                    break;
                case Rensatix.Settings.Language.Poland:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl");
                    break;
                case Rensatix.Settings.Language.English:
                default:
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                    break;
            }
        }

        public static string GetConfigString(string res)
        {
            string s = ConfigStrings.ResourceManager.GetString(res);

            if (s == null && EnableFileLog)
            {
                File.AppendAllText(@"c:\work\1-c.txt", string.Format("{0}={1}\r\n", res, res));
            }
            return s ?? res;
        }

        public static string GetConfigPropertyString(string cfg, string pname)
        {
            // The key joins the two parts with an underscore, e.g. "Port" and "Speed" give
            // "Port_Speed". When the key is missing, that joined key is returned, not pname.
            string s0 = string.Format("{0}_{1}", cfg, pname);
            string s = ConfigPropertyStrings.ResourceManager.GetString(s0);

            if (s == null && EnableFileLog)
            {
                File.AppendAllText(@"c:\work\1-cps.txt", string.Format("{0}={1}\r\n", s0, pname));
            }
            return s ?? s0;
        }

        public static string GetEnumString(Enum e)
        {
            // The key is the enum type's short name plus the value name, e.g. Language.Czech gives
            // "Language_Czech".
            string s0 = string.Format("{0}_{1}", e.GetType().Name, e.ToString());
            string s = EnumStrings.ResourceManager.GetString(s0);

            if (s == null && EnableFileLog)
            {
                File.AppendAllText(@"c:\work\1-es.txt", string.Format("{0}={1}\r\n", s0, e.ToString()));
            }
            return s ?? s0;
        }

        public static string GetEnumStringShort(Enum e)
        {
            // Same key as GetEnumString with "_s" added, and missing keys are never logged.
            string s0 = string.Format("{0}_{1}_s", e.GetType().Name, e.ToString());
            string s = EnumStrings.ResourceManager.GetString(s0);
            return s ?? s0;
        }

        public static string GetSettingString(Type t)
        {
            // Uses the type's short name without its namespace, so two types with the same name
            // share one entry.
            string s0 = string.Format("{0}", t.Name);
            string s = PropertyStrings.ResourceManager.GetString(s0);
            return s ?? s0;
        }

        public static string GetPropertyString(Type t, string pname)
        {
            string s0 = string.Format("{0}_{1}", t.Name, pname);
            string s = PropertyStrings.ResourceManager.GetString(s0);

            if (s == null && EnableFileLog)
            {
                File.AppendAllText(@"c:\work\1-ps.txt", string.Format("{0}={1}\r\n", s0, pname));
            }
            return s ?? s0;
        }

        public static string GetFormString(string res)
        {
            string s = FormStrings.ResourceManager.GetString(res);

            return s ?? res;
        }

        public static string GetErrorString(string res)
        {
            string s = ErrorStrings.ResourceManager.GetString(res);

            return s ?? res;
        }

        public static string GetEventString(string res)
        {
            string s = EventStrings.ResourceManager.GetString(res);

            return s ?? res;
        }

        public static string GetMenuString(string res)
        {
            string s = MenuStrings.ResourceManager.GetString(res);

            return s ?? res;
        }

        public static string GetControlString(string res)
        {
            string s = ControlStrings.ResourceManager.GetString(res);

            return s ?? res;
        }

        public static string GetDescriptionString(string res)
        {
            string s = DescriptionStrings.ResourceManager.GetString(res);

            return s ?? res;
        }


        public static string GetTextString(string res)
        {
            string s = TextStrings.ResourceManager.GetString(res);

            return s ?? res;
        }

        /// <summary>
        /// Uses each item's current Text as the menu key and walks submenus recursively, so a whole
        /// menu tree is translated from its root items.
        /// </summary>
        public static void TranslateToolStripItem(ToolStripItem t)
        {
            t.Text = GetMenuString(t.Text);

            if (t is ToolStripMenuItem)
            {
                foreach(var m in (t as ToolStripMenuItem).DropDownItems)
                {
                    TranslateToolStripItem(m as ToolStripItem);
                }
            }
        }
    }
}
