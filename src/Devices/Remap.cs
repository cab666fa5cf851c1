/*
 * Declares remapping configuration types; RemapRingIo2Config exposes segment, device and pin
 * selections, a negation flag and a mode.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices
{
	public class RemapBaseConfig : PinBaseConfig
	{
	}

	public class RemapRingIo2Config : RemapBaseConfig
	{
		public MultiBools InputSegments
		{
			// Each property passes a lambda naming itself to ReadProperty or WriteProperty and
			// casts the returned object to its own type.
			get {return (MultiBools) ReadProperty(()=>InputSegments);}
			set {WriteProperty(()=>InputSegments,value);}
		}
		public MultiBools OutputDevices
		{
			get {return (MultiBools) ReadProperty(()=>OutputDevices);}
			set {WriteProperty(()=>OutputDevices,value);}
		} 
		public MultiBools OutputPins
		{
			get {return (MultiBools) ReadProperty(()=>OutputPins);}
			set {WriteProperty(()=>OutputPins,value);}
		}
		public bool Negation
		{
			get {return (bool) ReadProperty(()=>Negation);}
			set {WriteProperty(()=>Negation,value);}
		}
		public RemapRingIo2Mode Mode
		{
			get {return (RemapRingIo2Mode) ReadProperty(()=>Mode);}
			set {WriteProperty(()=>Mode,value);}
		}
	}
}
