/*
 * TCP connection event group keyed by index, with a hidden plain Name, marked NoUsbConfig.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// TCPコネクションイベントのCfgグループ
    /// </summary>
    [NoUsbConfig]
    public class TcpConnEventBaseConfig : IndexConfig
    {
        [ValueDoNotDisplay]
        public string Name { get; set; }
    }
}
