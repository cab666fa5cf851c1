/*
 * An empty subtype of TcpConnEventBaseConfig that adds no properties of its own.
 */
namespace Rensatix.Devices
{
    public class TcpConnEventPatternBaseConfig : TcpConnEventBaseConfig
    {
    }
}
