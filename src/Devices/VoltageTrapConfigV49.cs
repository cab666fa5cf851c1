/*
 * Defines voltage trap settings for a primary supply and a backup supply. Each supply has an under
 * limit and an over limit. Each limit value comes after two bool flags whose names combine that
 * limit with "OverLimit" or "UnderLimit". All values are kept through ReadProperty and
 * WriteProperty, keyed by a lambda naming the property.
 */
namespace Rensatix.Devices {
using Rensatix.Attributes;

using System.Linq.Expressions;

    public class VoltageTrapConfigV49 : TrapBaseConfig {
        /// <summary>
        /// The getter unboxes the stored object, so a null or a value of another type throws on the
        /// cast.
        /// </summary>
        public bool UnderPrimaryOverLimit { get { return (bool)ReadProperty(() => UnderPrimaryOverLimit); } set { WriteProperty(() => UnderPrimaryOverLimit, value); } }
        public bool UnderPrimaryUnderLimit { get { return (bool)ReadProperty(() => UnderPrimaryUnderLimit); } set { WriteProperty(() => UnderPrimaryUnderLimit, value); } }
        /// <summary>
        /// The attributes set a range of 0 to 999 with one decimal place and an increment of 10, so
        /// a stored 125 is shown as 12.5 and the maximum as 99.9.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(999)]
        [ValueIncValue(10)]
        [ValueDecimalPoint(1)]
        public int PrimaryUnderLimit { get { return (int)ReadProperty(() => PrimaryUnderLimit); } set { WriteProperty(() => PrimaryUnderLimit, value); } }
        public bool OverPrimaryOverLimit { get { return (bool)ReadProperty(() => OverPrimaryOverLimit); } set { WriteProperty(() => OverPrimaryOverLimit, value); } }
        public bool OverPrimaryUnderLimit { get { return (bool)ReadProperty(() => OverPrimaryUnderLimit); } set { WriteProperty(() => OverPrimaryUnderLimit, value); } }
        /// <summary>
        /// Same range, increment and decimal attributes as PrimaryUnderLimit.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(999)]
        [ValueIncValue(10)]
        [ValueDecimalPoint(1)]
        public int PrimaryOverLimit { get { return (int)ReadProperty(() => PrimaryOverLimit); } set { WriteProperty(() => PrimaryOverLimit, value); } }
        public bool UnderBackupOverLimit { get { return (bool)ReadProperty(() => UnderBackupOverLimit); } set { WriteProperty(() => UnderBackupOverLimit, value); } }
        public bool UnderBackupUnderLimit { get { return (bool)ReadProperty(() => UnderBackupUnderLimit); } set { WriteProperty(() => UnderBackupUnderLimit, value); } }
        /// <summary>
        /// The backup limits repeat the primary attribute set, so changing the allowed range means
        /// editing all four limits.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(999)]
        [ValueIncValue(10)]
        [ValueDecimalPoint(1)]
        public int BackupUnderLimit { get { return (int)ReadProperty(() => BackupUnderLimit); } set { WriteProperty(() => BackupUnderLimit, value); } }
        public bool OverBackupOverLimit { get { return (bool)ReadProperty(() => OverBackupOverLimit); } set { WriteProperty(() => OverBackupOverLimit, value); } }
        public bool OverBackupUnderLimit { get { return (bool)ReadProperty(() => OverBackupUnderLimit); } set { WriteProperty(() => OverBackupUnderLimit, value); } }
        /// <summary>
        /// Same attributes as the other three limits.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(999)]
        [ValueIncValue(10)]
        [ValueDecimalPoint(1)]
        public int BackupOverLimit { get { return (int)ReadProperty(() => BackupOverLimit); } set { WriteProperty(() => BackupOverLimit, value); } }
    }
}
