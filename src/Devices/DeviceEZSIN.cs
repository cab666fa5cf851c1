/*
 * Declares two trap table configs. Their bool properties keep their values through ReadProperty
 * and WriteProperty, keyed by a lambda that names the property itself.
 */
namespace Rensatix.Devices
{
    using System.Xml.Serialization;
    using Rensatix.Attributes;
    using System.Linq.Expressions;

    /// <summary>
    /// Holds eight flags, one for each line state, from sabotage by short or ground through alarm,
    /// failure and masking.
    /// </summary>
    public class EzsinTrapTableConfig : TrapTableBaseConfig {
        /// <summary>
        /// The getter unboxes the stored object, so a stored null or non-bool value throws instead
        /// of reading as false.
        /// </summary>
        public bool SabotageShort { get { return (bool)ReadProperty(() => SabotageShort); } set { WriteProperty(() => SabotageShort, value); } }
        public bool LowResistance { get { return (bool)ReadProperty(() => LowResistance); } set { WriteProperty(() => LowResistance, value); } }
        public bool NormalState { get { return (bool)ReadProperty(() => NormalState); } set { WriteProperty(() => NormalState, value); } }
        public bool HighResistance { get { return (bool)ReadProperty(() => HighResistance); } set { WriteProperty(() => HighResistance, value); } }
        public bool Alarm { get { return (bool)ReadProperty(() => Alarm); } set { WriteProperty(() => Alarm, value); } }
        public bool Failure { get { return (bool)ReadProperty(() => Failure); } set { WriteProperty(() => Failure, value); } }
        public bool Masking { get { return (bool)ReadProperty(() => Masking); } set { WriteProperty(() => Masking, value); } }
        public bool SabotageGround { get { return (bool)ReadProperty(() => SabotageGround); } set { WriteProperty(() => SabotageGround, value); } }
    }

    /// <summary>
    /// Holds a single Enabled flag in place of the per-state flags above.
    /// </summary>
    public class EzsinAllTrapTableConfig : TrapTableBaseConfig {
        public bool Enabled { get { return (bool)ReadProperty(() => Enabled); } set { WriteProperty(() => Enabled, value); } }

    }
}
