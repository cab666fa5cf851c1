/*
 * Twisted-pair port element that adds nothing to its base.
 */
using Rensatix.Resources;
using Rensatix.Devices;

namespace Rensatix.Elements
{
	public class Port100TxElement : PortTwistElement
	{
		public Port100TxElement()
			: base()
		{
		}
	}
}
