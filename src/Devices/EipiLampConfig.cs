/*
 * Lamp test settings stored through the base property store, each declared with a range of 0 to
 * 99.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class EipiLampConfig : EipiBaseConfig
	{
		[ValueMinValue(0)]
		[ValueMaxValue(99)]
		public int StartTestTime
		{		
			get { return (int)ReadProperty(() => StartTestTime); }
			set { WriteProperty(() => StartTestTime, value); }
		}

		[ValueMinValue(0)]
		[ValueMaxValue(99)]
		public int TestLength
		{				
			get { return (int)ReadProperty(() => TestLength); }
			set { WriteProperty(() => TestLength, value); }
		}
	}
}
