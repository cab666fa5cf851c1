namespace Rensatix.Devices
{
    // PgmGlobal block addresses (write address; read = address + 1)
    public enum DevGlobalCmd
    {
        /// <summary>
        /// Written at 74 and read at 75.
        /// </summary>
        ETHR = 74
    }
}
