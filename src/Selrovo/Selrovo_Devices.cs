/*
 * Holds the known device types and builds device instances from them. newDevice copies the first
 * known entry with the same type byte, using the given id. An unknown type instead gets a
 * placeholder with empty event and action lists, named from the type byte: type 7 gives "Type 7".
 */
using System.Collections.Generic;

namespace Rensatix.Selrovo
{
    /// <summary>
    /// The SELROVO device types (read with XmlSerializer from the resource SelrovoFiles.selrovo_devices).
    /// </summary>
    public class Selrovo_Devices
    {
        private List<Selrovo_Device> devices = new List<Selrovo_Device>();

        public List<Selrovo_Device> Devices
        {
            get { return devices; }
            set { devices = value; }
        }

        public Selrovo_Device newDevice(uint deviceId, byte type)
        {
            Selrovo_Device md = devices.Find(d => d.Type == type);
            if (md == null)
            {
                md = new Selrovo_Device(deviceId, type, string.Format("Type {0}", type));
                md.DeviceEvents = new List<Selrovo_RegisterBit>();
                md.DeviceActions = new List<Selrovo_RegisterBit>();
                return md;
            }
            return new Selrovo_Device(deviceId, md);
        }
    }
}
