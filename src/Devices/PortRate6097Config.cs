/*
 * Adds an ingress enable flag and an ingress limit to the base port-rate configuration, both
 * stored through ReadProperty and WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class PortRate6097Config : PortRateBaseConfig
	{
		public bool IngressEnabled1 {
			get { return (bool)ReadProperty (() => IngressEnabled1); }
			set { WriteProperty (() => IngressEnabled1, value); }
		}

		/// <summary>
		/// Declared range is 0 to 1000000.
		/// </summary>
		[ValueMinValue (0), ValueMaxValue (1000000)]
		public int IngressLimit1 {
			get { return (int)ReadProperty (() => IngressLimit1); }
			set { WriteProperty (() => IngressLimit1, value); }
		}
	}
}
