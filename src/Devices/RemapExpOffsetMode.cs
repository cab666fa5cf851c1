/*
 * None is zero, so each ExpcN member's numeric value equals N; for example, Expc15 is 15.
 */
namespace Rensatix.Devices
{
    public enum RemapExpOffsetMode
    {
        None,
        Expc1,
        Expc2,
        Expc3,
        Expc4,
        Expc5,
        Expc6,
        Expc7,
        Expc8,
        Expc9,
        Expc10,
        Expc11,
        Expc12,
        Expc13,
        Expc14,
        Expc15
    }
}
