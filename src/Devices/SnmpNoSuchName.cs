/*
 * Exception type with no message or data of its own; only its type carries meaning.
 */
using System;
using System.Net.Sockets;

namespace Rensatix.Devices
{
	internal class SnmpNoSuchName : Exception
	{
		public SnmpNoSuchName()
		{
		}
	}
}
