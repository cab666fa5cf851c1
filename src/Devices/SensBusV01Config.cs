/*
 * Declares sensor config types: an empty SensBaseConfig, an indexed variant whose Key carries its
 * index, and a bus config with an idle timeout.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SensBaseConfig : BaseConfig
    {
        public SensBaseConfig()
            : base()
        { }
    }

    public class SensIndexBaseConfig : SensBaseConfig, IIndexConfig
    {
        private int _index;

        [ValueDoNotDisplay]
        public int Index { get => _index; set => _index = value; }

        /// <summary>
        /// Appends the index to the base key, so base key "K" with Index 3 gives "K[3]", keeping
        /// indexed configs of one type apart.
        /// </summary>
        [ValueDoNotDisplay]
        public override string Key => $"{base.Key}[{Index}]";

        public SensIndexBaseConfig()
            : base()
        { }
    }

    public class SensBusV01Config : SensIndexBaseConfig
    {
        /// <summary>
        /// Stored through the base ReadProperty and WriteProperty.
        /// </summary>
        public int TimeoutIdle { get => (int)ReadProperty(() => TimeoutIdle); set => WriteProperty(() => TimeoutIdle, value); }

        public SensBusV01Config()
            : base()
        { }
    }
}
