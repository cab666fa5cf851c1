namespace Rensatix.Devices
{
    // PgmGlobal data offsets of the bus settings of the EV41 switches
    public enum BusSwitchEV41
    {
        /// <summary>
        /// Bits is an offset of 5 into the PgmGlobal data, not a bit count.
        /// </summary>
        Bits = 5
    }
}
