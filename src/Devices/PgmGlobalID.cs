namespace Rensatix.Devices
{
    // PgmGlobal data offsets of the global block (default address 0x7A)
    public enum PgmGlobalID
    {
        /// <summary>
        /// These numbers are sent as offsets, so changing one addresses a different register.
        /// </summary>
        SegmentId = 4,
        RingCompatibility = 6,
        VoltageTx = 7
    }
}
