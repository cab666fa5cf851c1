/*
 * Global TCP connection event group and its V01 config. The config stores ListenPort as an int
 * through ReadProperty/WriteProperty, with no range attributes.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// TCPコネクションイベント/Globalのグループ
    /// </summary>
    public class TcpConnEventGlobalBaseConfig : TcpConnEventBaseConfig
    {
    }

    public class TcpConnEventGlobalV01Config : TcpConnEventGlobalBaseConfig
    {
        public int ListenPort { get { return (int)ReadProperty(() => ListenPort); } set { WriteProperty(() => ListenPort, value); } }
    }
}
