namespace Rensatix.Devices
{
    // Pgm command codes of the device's navigator (first byte of a request payload).
    // Odd codes read, the even code below writes.
    public static class Navigator
    {
        /// <summary>
        /// Byte-typed so a member casts straight into the first payload byte; a new code must fit
        /// in 0..255.
        /// </summary>
        public enum ControlCodes : byte
        {
            PGM_DEVICE_PW_INPUT = 0x20,          // security input frame (20 01 level / 20 02 password ...)
            PGM_DO_USB_RESET = 0x24,             // USB reset, followed by the 7 BCD serial bytes
            PGM_FORK_WRITE = 0x42,               // 'B' PHY register write (cached by PhyCacheCon)
            PGM_FORCE_READ = 0x43,               // 'C' PHY register read (cached by PhyCacheCon)
            PGM_DEVICE_STATUS_OUTPUT = 0x4C,
            PGM_DEVICE_STATUS_INPUT = 0x4D,
            PGM_MGMT_PD_IF_RD = 0x51,            // PoE powered device interface counters
            PGM_RATE_LIMIT_POLICING_WR = 0x5C,
            PGM_RATE_LIMIT_POLICING_RD = 0x5D
        }
    }
}
