/*
 * Builds and wires the configuration and status objects for this port type. The New* overrides
 * tell the base which concrete classes to create. SetConfigRW then binds each property of those
 * objects to a protocol object that reads or writes it on the device. Configuration items are
 * addressed by slot and port, while status and statistics items use a flat index derived from the
 * slot and port. Objects whose exact type is not matched here are handed to the base.
 */
using System;

using Rensatix.Settings;

using Selrovo = Rensatix.Selrovo;
using Attributes = Rensatix.Attributes;



namespace Rensatix.Devices
{
    public class CfgCreatorPort6S1000TSfp : CfgCreatorPort6S
    {
        public CfgCreatorPort6S1000TSfp(Int32 s, Int32 idx)
            : base(s, idx)
        {
        }

        public CfgCreatorPort6S1000TSfp(Int32 s, Int32 idx, String[] pnames, Int32[] spc, Int32 version)
            : base(s, idx, pnames, spc, version)
        {
        }

        /// <summary>
        /// These factory methods must stay in step with the type checks in SetConfigRW, because an
        /// object of any class not matched there gets the base binding instead.
        /// </summary>
        protected override PortBaseStatus NewStatus() { return new PortStatus1000TSfp6S(); }

        protected override PortControlBaseConfig NewControl() { return new PortControl1000TSfpConfig(); }

        protected override PortVlanBaseConfig NewVlan() { return new PortVlanBbV25Config(); }

        protected override PortAtuBaseConfig NewAtu() { return new PortAtuBbConfig(); }

        protected override PortRateInBaseConfig NewRateIn() { return new PortRateIn6097Config(); }

        protected override PortRateOutBaseConfig NewRateOut() { return new PortRateOut6097Config(); }

        protected override PortStatsBaseStatus NewStats() { return new PortStats6097Status(); }

        protected override void SetConfigRW(BaseConfig c)
        {
            // This is the flat port index for status and statistics. Slot 0 ports 8 and 9 map to 8
            // and 9, and slot 1 ports 8 and 9 map to 18 and 19. Any other slot or port leaves it
            // at 0.
            Int32 idx = 0;

            switch (Slot)
            {
                case 0:

                    switch (Port)
                    {
                        case 8: idx = 8; break;
                        case 9: idx = 9; break;
                    }

                    break;

                case 1:

                    switch (Port)
                    {
                        case 8: idx = 18; break;
                        case 9: idx = 19; break;
                    }

                    break;
            }

            // The check uses exact type equality, so a subclass of any of these classes falls
            // through to the base binding.
            if (c.GetType().Equals(typeof(PortControl1000TSfpConfig)))
            {
                PortControl1000TSfpConfig cc = (PortControl1000TSfpConfig)c;

                SetCfgRW(() => cc.AutoMdi, new PgmPort6S(Slot, Port, 0x0031));
                SetCfgRW(() => cc.ForcedMdi, new PgmPort6S(Slot, Port, 0x0032));
                SetCfgRW(() => cc.AutoNeg, new PgmPort6S(Slot, Port, 0x0033));

                SetCfgRW(() => cc.PowerDown, new PgmPort6S(Slot, Port, 0x0034));

                SetCfgRW(() => cc.ForcedSpeed, new PgmPort6S(Slot, Port, 0x0035));

                SetCfgRW(() => cc.Advertise1000Fdx, new PgmPort6S(Slot, Port, 0x0036));
                SetCfgRW(() => cc.Advertise1000Hdx, new PgmPort6S(Slot, Port, 0x0037));
                SetCfgRW(() => cc.Advertise100Fdx, new PgmPort6S(Slot, Port, 0x0038));
                SetCfgRW(() => cc.Advertise100Hdx, new PgmPort6S(Slot, Port, 0x0039));
                SetCfgRW(() => cc.Advertise10Fdx, new PgmPort6S(Slot, Port, 0x003A));
                SetCfgRW(() => cc.Advertise10Hdx, new PgmPort6S(Slot, Port, 0x003B));

                SetCfgRW(() => cc.SfpCompatibility, new PgmPort6S(Slot, Port, 0x000C));
            }

            else if (c.GetType().Equals(typeof(PortStatus1000TSfp6S)))
            {
                PortStatus1000TSfp6S cc = (PortStatus1000TSfp6S)c;
                // Only the status and statistics objects get SetReadCache(false); the
                // configuration objects are bound without that call.
                cc.SetReadCache(false);

                // Codes 0x0031 to 0x0035 match the Link, Mdi, AnDone and Sfp Module decoders in
                // PgmPortStatus26S, which take the flat idx rather than slot and port.
                SetCfgRW(() => cc.Link, new PgmPortStatus26S(idx, 0x0031));
                SetCfgRW(() => cc.AnDone, new PgmPortStatus26S(idx, 0x0033));
                SetCfgRW(() => cc.Mdi, new PgmPortStatus26S(idx, 0x0032));

                SetCfgRW(() => cc.SfpModule, new PgmPortStatus26S(idx, 0x0035));

                // 0x0234 sends query byte 0x34 to the device, but the full value selects the
                // PortSpeedSfp1000T decoding in PgmPortStatus26S.
                SetCfgRW(() => cc.Speed, new PgmPortStatus26S(idx, 0x0234));
            }

            else if (c.GetType().Equals(typeof(PortStats6097Status)))
            {
                PortStats6097Status cc = (PortStats6097Status)c;
                cc.SetReadCache(false);

                SetCfgRW(() => cc.TotalIn, new PgmPortStats6S(idx, 0x0041));
                SetCfgRW(() => cc.TotalOut, new PgmPortStats6S(idx, 0x0042));

                SetCfgRW(() => cc.BroadcastIn, new PgmPortStats6S(idx, 0x0043));
                SetCfgRW(() => cc.BroadcastOut, new PgmPortStats6S(idx, 0x0044));

                SetCfgRW(() => cc.MulticastIn, new PgmPortStats6S(idx, 0x0045));
                SetCfgRW(() => cc.MulticastOut, new PgmPortStats6S(idx, 0x0046));

                SetCfgRW(() => cc.UnicastIn, new PgmPortStats6S(idx, 0x0047));
                SetCfgRW(() => cc.UnicastOut, new PgmPortStats6S(idx, 0x0048)); 
            }

            else if (c.GetType().Equals(typeof(PortAtuBbConfig)))
            {
                PortAtuBbConfig cc = (PortAtuBbConfig)c;

                SetCfgRW(() => cc.EgressMode, new PgmPort6S(Slot, Port, 0x0011));
                SetCfgRW(() => cc.LearnDisable, new PgmPort6S(Slot, Port, 0x0012));
                SetCfgRW(() => cc.MapUsingDa, new PgmPort6S(Slot, Port, 0x0013));
            }

            else if (c.GetType().Equals(typeof(PortVlanBbV25Config)))
            {
                PortVlanBbV25Config cc = (PortVlanBbV25Config)c;

                SetCfgRW(() => cc.Priority, new PgmPort6S(Slot, Port, 0x0021));
                SetCfgRW(() => cc.ForceVid, new PgmPort6S(Slot, Port, 0x0022));
                SetCfgRW(() => cc.DefaultVid, new PgmPort6S(Slot, Port, 0x0023));
                
                SetCfgRW(() => cc.Mode, new PgmPort6S(Slot, Port, 0x0024));

                SetCfgRW(() => cc.DiscardTag, new PgmPort6S(Slot, Port, 0x0025));
                SetCfgRW(() => cc.DiscardUnTag, new PgmPort6S(Slot, Port, 0x0026));

                // Membership is bound with the port names and port count instead of an offset
                // code.
                SetCfgRW(() => cc.Membership, new PgmPortVlan6S(Slot, Port, this.PortNames, this.PortCount));                
            }

            else if (c.GetType().Equals(typeof(PortRateIn6097Config)))
            {
                PortRateIn6097Config cc = (PortRateIn6097Config)c;

                // Rate-in binds offsets 0 and 1, while rate-out below binds its Limit to offset 1.
                SetCfgRW(() => cc.Limit, new PgmRateIn6S(Slot, Port, 0x0000));
                SetCfgRW(() => cc.RateLimit, new PgmRateIn6S(Slot, Port, 0x0001));
            }

            else if (c.GetType().Equals(typeof(PortRateOut6097Config)))
            {
                PortRateOut6097Config cc = (PortRateOut6097Config)c;

                SetCfgRW(() => cc.Limit, new PgmRateOut6S(Slot, Port, 0x0001));
            }

            else base.SetConfigRW(c);
        }        
    }
}
