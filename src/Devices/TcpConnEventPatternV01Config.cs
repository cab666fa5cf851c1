/*
 * Adds a string Pattern property, kept through ReadProperty and WriteProperty, to the TCP
 * connection event pattern config.
 */
namespace Rensatix.Devices {
using System.Xml.Serialization;

using Rensatix;
using Rensatix.Attributes;

 using System.Linq.Expressions;

   public class TcpConnEventPatternV01Config : TcpConnEventPatternBaseConfig {
        public string Pattern { get { return (string)ReadProperty(() => Pattern); } set { WriteProperty(() => Pattern, value); } }
    }
}
