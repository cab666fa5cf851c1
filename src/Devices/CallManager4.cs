/*
 * Selects one of four call managers.
 */
namespace Rensatix.Devices
{
public enum CallManager4 { CallManager1, CallManager2, CallManager3, CallManager4 };
}
