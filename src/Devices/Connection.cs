/*
 * Defines the abstract device link that the serial and Ethernet connections derive from, picked by
 * NewConnection from the connection string. It keeps a connected flag whose setter restarts the
 * idle clock, an ordered list of cache objects that derived classes reach through ReadCache and
 * WriteCache, and default SNMP settings. Packet I/O goes through the protected byte-array
 * overloads. Base SNMP methods return null unless a derived class overrides them.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using SnmpSharpNet;
using Rensatix.Properties;

namespace Rensatix.Devices {
    public abstract class Connection {
        bool _isConnected;

        public DevProtocol ProtocolDetected = DevProtocol.Pgm;

        public Connection() {
            // Goes through the setter, so the idle clock starts at construction and IdleTime
            // counts from here until the first connect or disconnect.
            IsConnected = false;
        }

        /// <summary>
        /// Asks each cache in insertion order and stops at the first one returning true; returns
        /// false when none does or the cache list is empty.
        /// </summary>
        protected bool ReadCache(List<byte> list) {
            foreach( CacheConBase c in Caches) {
                if (c.ReadCache(list))
                    return true;
            }
            return false;
        }

        protected void WriteCache(byte[] qq, byte[] aa) {
            foreach (CacheConBase c in Caches) {
                if (c.WriteCache(qq, aa))
                    return;
            }
        }

        public void ClearCache() {
            foreach (CacheConBase c in Caches) {
                c.ClearCache();
            }
        }

        public void ClearCacheList() {
            Caches.Clear();
        }

        public void AddCacheList(CacheConBase c) {
            Caches.Add(c);
        }

        protected List<CacheConBase> Caches = new List<CacheConBase>();

        /// <summary>
        /// A string starting with COM, in any letter case, opens a serial link; every other string
        /// goes to the Ethernet link.
        /// </summary>
        public static Connection NewConnection(string s) {
            if (s.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                return new UsbIxnerenConnection(s);
            else
                return new EthIxnerenConnection(s);
        }

        public virtual string ConString { get { return ""; } }

        public virtual bool IsConnected {
            get { return _isConnected; }
            protected set { _isConnected = value; ResetIdleTimer(); }
        }

        public string snmp2comunity = "ixneren";
        public string snmp3user = "master";
        public string snmp3auth = "<snmp-auth-password>";
        public string snmp3priv = "<snmp-priv-password>";

        public bool SkipSnmp = false;

 
        protected void ResetIdleTimer() {
            _connectionStartTime = DateTime.Now;
        }

        public virtual void Connect() {
            IsConnected = true;
        }

        public virtual void Disconnect() {
            IsConnected = false;
        }


        protected virtual void WritePacket(byte[] data) {
            throw new NotSupportedException();
        }

        protected virtual void ReadPacket(out byte[] data) {
            data = null;
        }

        public virtual void WritePacket(List<byte> list) {
            WritePacket(list.ToArray());
        }

        public virtual void ReadPacket(out List<byte> list) {
            byte[] data;
            ReadPacket(out data);
            list = new List<byte>(data);
        }

        /// <summary>
        /// The caller's list is both request and reply: after the read it is cleared and refilled
        /// with the received bytes.
        /// </summary>
        public virtual void ExchangePacket(List<byte> list) {
            WritePacket(list);
            List<byte> l;
            ReadPacket(out l);
            list.Clear();
            list.AddRange(l);
        }

        /// <summary>
        /// Starts at 0, so an empty array yields 0; the result always stays within 0–255 because
        /// the seed, each input byte and 0x8C are all below 256.
        /// </summary>
        protected static int CalcChecksum(byte[] data) {
            int checksum = 0;

            for (int i = 0; i < data.Length; ++i) {
                UpdateChecksum(ref checksum, data[i]);
            }

            return checksum;
        }

        /// <summary>
        /// Reflected CRC-8 step with polynomial 0x8C, taking the byte least significant bit first.
        /// Example: from 0 with byte 0x01, the eight shifts give 0x8C, 0x46, 0x23, 0x9D, 0xC2,
        /// 0x61, 0xBC, 0x5E, so the result is 0x5E.
        /// </summary>
        protected static void UpdateChecksum(ref int checksum, byte data) {
            checksum = checksum ^ (int)data;

            for (int i = 0; i < 8; ++i) {
                if ((checksum & 0x01) == 0x01)
                    checksum = (checksum >> 1) ^ 0x8C;
                else
                    checksum = (checksum >> 1);
            }
        }

        DateTime _connectionStartTime;
        public TimeSpan IdleTime {
            get {
                TimeSpan ts = DateTime.Now.Subtract(_connectionStartTime);
                return ts;
            }
        }

        public virtual object SnmpSetIxneren(string moid, object obj) {
            return null;
        }

        public virtual object SnmpGetIxneren(string moid, object obj) {
            return null;
        }

        public virtual VbCollection SnmpGet(VbCollection vb_list) {
            return null;
        }

        public virtual VbCollection SnmpGetNext(VbCollection vb_list) {
            return null;
        }
    }
}
