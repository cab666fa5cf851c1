/*
 * Port status values held through the base property store: link, MDI, auto-negotiation done and
 * speed. Speed is marked read-only with ValueReadOnly.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class PortStatus1000T6S : PortBasicStatus
	{
		public bool Link
		{
			get { return (bool)ReadProperty(() => Link); }
			set { WriteProperty(() => Link, value); }
		}

		public bool Mdi
		{
			get { return (bool)ReadProperty(() => Mdi); }
			set { WriteProperty(() => Mdi, value); }
		}

		public bool AnDone
		{
			get { return (bool)ReadProperty(() => AnDone); }
			set { WriteProperty(() => AnDone, value); }
		}

		[ValueReadOnly()]
		public PortSpeed1000T Speed
		{
			get { return (PortSpeed1000T)ReadProperty(() => Speed); }
			set { WriteProperty(() => Speed, value); }
		}
	}
}
