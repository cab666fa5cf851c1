/*
 * Sets up one gigabit copper port. It supplies status, control and rate configs, picking a
 * jumbo-capable control config when the constructor flag is set. It binds status and control
 * properties to PHY register bits or to speed and jumbo access objects, passing
 * GetPortOffset(PortIndex) to every binding. Config types not matched here, including both rate
 * configs, are bound by the base class.
 */
using System;

namespace Rensatix.Devices
{
    public class CfgCreatorPort1000T6165 : CfgCreatorPort6097
    {
        /// <summary>
        /// False unless the three-argument constructor sets it; NewControl reads it to choose the
        /// control config type.
        /// </summary>
        protected bool JumboEnabled = false;

        /// <summary>
        /// The two-argument form leaves jumbo support off.
        /// </summary>
        public CfgCreatorPort1000T6165(int idx, int[] remap)
            : base(idx, remap)
        {
        }

        public CfgCreatorPort1000T6165(int idx, int[] remap, bool jumboEna)
            : base(idx, remap)
        {
            JumboEnabled = jumboEna;
        }
        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus1000T();
        }
        protected override PortControlBaseConfig NewControl()
        {
            if (JumboEnabled)
                return new PortControl1000TJumboConfig();
            else
                return new PortControl1000TConfig();
        }
        protected override PortRateInBaseConfig NewRateIn()
        {
            return new PortRateIn6097Config();
        }
        protected override PortRateOutBaseConfig NewRateOut()
        {
            return new PortRateOut6097Config();
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // Dispatch compares exact types, so each control variant needs its own branch.
            if (c.GetType().Equals(typeof(PortStatus1000T)))
            {
                var cc = (PortStatus1000T)c;
                // Read caching is turned off for the status config only; the control configs keep
                // the default.
                cc.SetReadCache(false);
                // The two numbers after the offset select a PHY register and a bit in it: Link and
                // AnDone read bits 2 and 5 of register 1, and Mdi reads bit 6 of register 17.
                SetCfgRW(() => cc.Link, new PgmRegPhy(GetPortOffset(PortIndex), 1, 2));
                SetCfgRW(() => cc.AnDone, new PgmRegPhy(GetPortOffset(PortIndex), 1, 5));
                SetCfgRW(() => cc.Mdi, new PgmRegPhy(GetPortOffset(PortIndex), 17, 6));
                SetCfgRW(() => cc.Speed, new PgmRegPhyStatus1000TSpeed(GetPortOffset(PortIndex)));
            }
            else
                if (c.GetType().Equals(typeof(PortControl1000TConfig)))
                {
                    var cc = (PortControl1000TConfig)c;
                    // These bindings are repeated in the jumbo branch below, which adds only
                    // Jumbo. A register or bit changed here must be changed there as well.
                    SetCfgRW(() => cc.AutoMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 6));
                    SetCfgRW(() => cc.ForcedMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 5));
                    // Register 0 bit 12 is auto-negotiation and bit 11 is power down. Register 16
                    // bits 6 and 5 carry auto and forced MDI.
                    SetCfgRW(() => cc.AutoNeg, new PgmRegPhy(GetPortOffset(PortIndex), 0, 12));
                    SetCfgRW(() => cc.PowerDown, new PgmRegPhy(GetPortOffset(PortIndex), 0, 11));
                    SetCfgRW(() => cc.ForcedSpeed, new PgmRegPhyControl1000TSpeed(GetPortOffset(PortIndex)));
                    SetCfgRW(() => cc.Advertise1000Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 9, 9));
                    SetCfgRW(() => cc.Advertise1000Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 9, 8));
                    // Register 4 bits 8 down to 5 cover 100 full, 100 half, 10 full and 10 half
                    // duplex. Register 9 bits 9 and 8 cover 1000 full and half.
                    SetCfgRW(() => cc.Advertise100Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 8));
                    SetCfgRW(() => cc.Advertise100Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 7));
                    SetCfgRW(() => cc.Advertise10Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 6));
                    SetCfgRW(() => cc.Advertise10Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 5));
                }
                else
                    if (c.GetType().Equals(typeof(PortControl1000TJumboConfig)))
                    {
                        var cc = (PortControl1000TJumboConfig)c;
                        SetCfgRW(() => cc.AutoMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 6));
                        SetCfgRW(() => cc.ForcedMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 5));
                        SetCfgRW(() => cc.AutoNeg, new PgmRegPhy(GetPortOffset(PortIndex), 0, 12));
                        SetCfgRW(() => cc.PowerDown, new PgmRegPhy(GetPortOffset(PortIndex), 0, 11));
                        // Jumbo is the only control setting that is not on a PHY register bit. It
                        // goes through PgmRegSwitchJumbo at the same port offset.
                        SetCfgRW(() => cc.Jumbo, new PgmRegSwitchJumbo(GetPortOffset(PortIndex)));
                        SetCfgRW(() => cc.ForcedSpeed, new PgmRegPhyControl1000TSpeed(GetPortOffset(PortIndex)));
                        SetCfgRW(() => cc.Advertise1000Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 9, 9));
                        SetCfgRW(() => cc.Advertise1000Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 9, 8));
                        SetCfgRW(() => cc.Advertise100Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 8));
                        SetCfgRW(() => cc.Advertise100Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 7));
                        SetCfgRW(() => cc.Advertise10Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 6));
                        SetCfgRW(() => cc.Advertise10Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 5));
                    }
                    else
                        base.SetConfigRW(c);
        }
    }
}
