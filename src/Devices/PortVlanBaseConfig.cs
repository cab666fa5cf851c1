/*
 * Declares the empty port VLAN base group and a VLAN port config. The config's membership,
 * priority, default VID, mode and tag discard flags are kept through ReadProperty/WriteProperty.
 * Its Mode uses the 6097 VLAN mode type.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortVlanBaseConfig : PortBaseConfig
    {
    }

    // PortVlanBase Baystack 25~という名前だが 6097にも利用されている
    public class PortVlanBbV25Config : PortVlanBaseConfig
    {
        public MultiBools Membership { get { return (MultiBools)ReadProperty(() => Membership); } set { WriteProperty(() => Membership, value); } }
        /// <summary>
        /// Priority 0 to 7 fits a 3-bit priority value.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(7)]
        public int Priority { get { return (int)ReadProperty(() => Priority); } set { WriteProperty(() => Priority, value); } }
        public bool ForceVid { get { return (bool)ReadProperty(() => ForceVid); } set { WriteProperty(() => ForceVid, value); } }
        /// <summary>
        /// DefaultVid 0 to 4095 covers the full 12-bit VLAN ID range.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(4095)]
        public int DefaultVid { get { return (int)ReadProperty(() => DefaultVid); } set { WriteProperty(() => DefaultVid, value); } }
        public PortVlan6097Mode Mode { get { return (PortVlan6097Mode)ReadProperty(() => Mode); } set { WriteProperty(() => Mode, value); } }
        public bool DiscardTag { get { return (bool)ReadProperty(() => DiscardTag); } set { WriteProperty(() => DiscardTag, value); } }
        public bool DiscardUnTag { get { return (bool)ReadProperty(() => DiscardUnTag); } set { WriteProperty(() => DiscardUnTag, value); } }
    }
}
