namespace Rensatix.Selrovo
{
    // PgmIpEnable data offsets (bytes of the 0x69 reply)
    public enum PgmIpEnableIdx
    {
        PGM_IP_ENABLE_IP_MANAGEMENT = 0,
        PGM_IP_ENABLE_ICMP_REPLY = 1
    }
}
