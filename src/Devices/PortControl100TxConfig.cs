/*
 * Exposes a 100 Mbps twisted-pair port's power-down flag, its four advertised speed and duplex
 * modes, and the speed that wins when settings conflict. Each accessor passes a lambda naming its
 * own property to ReadProperty or WriteProperty, so the base class finds the value by that
 * property. Every property is marked read-only in its Config attribute.
 */
namespace Rensatix.Devices
{
	[ConfigHost("100Mbps UTPポート独自")]
	public class PortControl100TxConfig : PortControlTwistConfig
	{
		[Config(typeof(bool), "電源オフ", ConfigAttribute.EAccessType.ReadOnly)]
		public bool PowerDown
		{
			get { return (bool)ReadProperty(() => PowerDown); }
			set { WriteProperty(() => PowerDown, value); }
		}
		[Config(typeof(bool), "Advertise 100Fdx", ConfigAttribute.EAccessType.ReadOnly)]
		public bool Advertise100Fdx
		{
			get { return (bool)ReadProperty(() => Advertise100Fdx); }
			set { WriteProperty(() => Advertise100Fdx, value); }
		}
		[Config(typeof(bool), "Advertise 100Hdx", ConfigAttribute.EAccessType.ReadOnly)]
		public bool Advertise100Hdx
		{
			get { return (bool)ReadProperty(() => Advertise100Hdx); }
			set { WriteProperty(() => Advertise100Hdx, value); }
		}
		[Config(typeof(bool), "Advertise 10Fdx", ConfigAttribute.EAccessType.ReadOnly)]
		public bool Advertise10Fdx
		{
			get { return (bool)ReadProperty(() => Advertise10Fdx); }
			set { WriteProperty(() => Advertise10Fdx, value); }
		}
		[Config(typeof(bool), "Advertise 10Hdx", ConfigAttribute.EAccessType.ReadOnly)]
		public bool Advertise10Hdx
		{
			get { return (bool)ReadProperty(() => Advertise10Hdx); }
			set { WriteProperty(() => Advertise10Hdx, value); }
		}
		/// <summary>
		/// The getter casts the stored object to PortSpeed100Tx, so the stored value must be of
		/// that type.
		/// </summary>
		[Config(typeof(PortSpeed100Tx), "矛盾時の優先速度", ConfigAttribute.EAccessType.ReadOnly)]
		public PortSpeed100Tx ForcedSpeed
		{
			get { return (PortSpeed100Tx)ReadProperty(() => ForcedSpeed); }
			set { WriteProperty(() => ForcedSpeed, value); }
		}
	}
}
