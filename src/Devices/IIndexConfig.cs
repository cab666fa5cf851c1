/*
 * Exposes an integer Index on a config that can be read and written.
 */
namespace Rensatix.Devices
{
    interface IIndexConfig
    {
        int Index { get; set; }
    }
}
