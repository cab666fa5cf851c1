/*
 * Describes a device by its numeric id, type byte, name, and lists of register bits for its events
 * and actions. Text returns DeviceDesc, and Value returns the id as an int.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Selrovo
{
    public class Selrovo_Device
    {          
        private uint deviceId;
        private byte type;
        private string name;
        private List<Selrovo_RegisterBit> deviceEvents;
        private List<Selrovo_RegisterBit> deviceActions;

        public Selrovo_Device()
        {
        }

        public Selrovo_Device(uint deviceId, byte type, string name)
        {
            this.DeviceId = deviceId;
            this.Type = type;
            this.Name = name;
        }

        /// <summary>
        /// Copies type and name from md under a new id. The event and action lists are the same
        /// List objects, not copies, so editing one device's lists also changes the other's.
        /// </summary>
        public Selrovo_Device(uint deviceId, Selrovo_Device md)
        {
            this.DeviceId = deviceId;
            this.Type = md.Type;
            this.Name = md.Name;
            this.DeviceEvents = md.DeviceEvents;
            this.DeviceActions = md.DeviceActions;
        }

        public uint DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public byte Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<Selrovo_RegisterBit> DeviceEvents
        {
            get { return deviceEvents; }
            set { deviceEvents = value; }
        }

        public List<Selrovo_RegisterBit> DeviceActions
        {
            get { return deviceActions; }
            set { deviceActions = value; }
        }


        public string Text
        {
            get { return this.DeviceDesc(); }
        }

        public int Value
        {
            // Casts the unsigned id. Ids above int.MaxValue come out negative under the default
            // unchecked arithmetic.
            get { return (int) this.DeviceId; }
        }
       

        public string DeviceDesc()
        {
            // For example, id 12 named Pump gives "ID 12 [Pump]".
            return String.Format("ID {0} [{1}]", this.DeviceId.ToString(), this.Name);
        }
    }
}
