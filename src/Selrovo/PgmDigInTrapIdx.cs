namespace Rensatix.Selrovo
{
    // PgmTrap data offset of the digital input traps (second offset = input index)
    public enum PgmDigInTrapIdx
    {
        PGM_DIGIN_TRAP_DIGIN1_EN = 1
    }
}
