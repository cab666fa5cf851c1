/*
 * Reads LLDP data from a device over SNMP. The local system entries and the local port table go
 * into one LldpLocalDevice, and each row of the remote table becomes an LldpRemoteDevice. A table
 * walk sends each answer back as the next GetNext request. It stops once a returned OID leaves its
 * column or a value is end of MIB view. SNMP request errors become a false return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnmpSharpNet;

using System.Management;


namespace Rensatix.Devices
{
    public class LldpRemoteDevice : LldpLocalDevice
    {
        PortTlv _portId;

        public PortTlv PortId
        {
            get { return _portId; }
            set { _portId = value; }
        }

        /// <summary>
        /// Each varbind is offered to SnmpParseFromVb, which ignores OIDs it does not recognize. An
        /// empty response leaves the fresh default chassis and port objects.
        /// </summary>
        public LldpRemoteDevice(VbCollection response)
        {
            chassisId = new LldpTlv();
            PortId = new PortTlv();

            if (response.Count > 0)
                foreach (Vb x in response)
                {
                    SnmpParseFromVb(x);
                }
        }

        protected override bool SnmpParseFromVb(Vb vb)
        {
            if (vb == null)
            {
                return false;
            }
            // Column 2 sets the port interface index, 5 and 6 the chassis ID subtype and bytes,
            // and 7 and 8 the port ID subtype and bytes. The current field value is passed to
            // SnmpConvFromPdu as its second argument.
            if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.4.1.1.2")) == 0)
            {
                PortId.bIfIdx = (int)SnmpConvFromPdu(vb.Value, PortId.bIfIdx);
                return true;
            }
            if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.4.1.1.5")) == 0)
            {
                ChassisId.Subtype = (int)SnmpConvFromPdu(vb.Value, ChassisId.Subtype);
                return true;
            }
            if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.4.1.1.6")) == 0)
            {
                ChassisId.Data = (byte[])SnmpConvFromPdu(vb.Value, ChassisId.Data);
                return true;
            }
            if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.4.1.1.7")) == 0)
            {
                PortId.Subtype = (int)SnmpConvFromPdu(vb.Value, PortId.Subtype);
                return true;
            }
            if (vb.Oid.Compare(new Oid("1.3.111.2.802.1.1.13.1.4.1.1.8")) == 0)
            {
                PortId.Data = (byte[])SnmpConvFromPdu(vb.Value, PortId.Data);
                return true;
            }
            return false;
        }
    }

    public class LldpCableConnection
    {
        LldpLocalDevice _local;
        List<LldpRemoteDevice> _remote;

        public LldpCableConnection()
        {
            _local = new LldpLocalDevice();
            _remote = new List<LldpRemoteDevice>();
        }
        public LldpCableConnection(VbCollection localSysData)
        {
            _local = new LldpLocalDevice(localSysData);
            _remote = new List<LldpRemoteDevice>();
        }
        private void AddRemoteDevice(VbCollection remoteSysData)
        {
            LldpRemoteDevice newRemote = new LldpRemoteDevice(remoteSysData);
            _remote.Add(newRemote);
        }

        /// <summary>
        /// Checks the varbinds pairwise against the request. Each answer OID, minus its last part,
        /// is compared with the request OID: a request for ...7.1.1.3 answered with ...7.1.1.4
        /// stays in the table, while ...7.1.2.1 has left it. An empty answer counts as in the
        /// table.
        /// </summary>
        private bool SnmpIsInTable(VbCollection request, VbCollection answer)
        {
            int i = 0;
            while (i < answer.Count)
            {
                Oid o = new Oid(answer[i].Oid);
                if (answer[i].Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                    return false;
                if (o.Compare(request[i].Oid, o.Length - 1) == 0)
                {
                }
                else
                {
                    return false;
                }
                i++;
            }
            return true;
        }

        /// <summary>
        /// First a GET for two scalar local entries, then a walk of three local port table columns.
        /// Both answers are passed to SetLocalDevice.
        /// </summary>
        public bool Get_LLDPLocTable(DeviceIxneren device)
        {
            string[] localOidList = {"1.3.111.2.802.1.1.13.1.3.1.0", "1.3.111.2.802.1.1.13.1.3.2.0"};
            //create VBCollection
            Vb[] vbList = new Vb[localOidList.Length];
            for (int i = 0; i < localOidList.Length; i++)
            {
                vbList[i] = new Vb(localOidList[i]);
            }
            VbCollection request = new VbCollection(vbList);

            // Connect is called outside the try blocks, so its exceptions reach the caller instead
            // of becoming false.
            if (!device.Con.IsConnected)
            {
                device.Con.Connect();
            }

            try
            {
                VbCollection answer = device.Con.SnmpGet(request);
                SetLocalDevice(answer);
            }
            catch (Exception v)
            {
                if (v is SnmpErrorStatusException)
                {
                    SnmpErrorStatusException error = (SnmpErrorStatusException)v;
                }
                return false;
            }

            localOidList = new string[]{"1.3.111.2.802.1.1.13.1.3.7.1.1","1.3.111.2.802.1.1.13.1.3.7.1.2","1.3.111.2.802.1.1.13.1.3.7.1.3"};
            vbList = new Vb[localOidList.Length];
            for (int i = 0; i < localOidList.Length; i++)
            {
                vbList[i] = new Vb(localOidList[i]);
            }
            try
            {
                VbCollection prevRequest = new VbCollection();
                // The first GetNext request holds the bare column OIDs, so the walk starts at each
                // column's first row.
                VbCollection answer = new VbCollection(vbList);

                do
                {
                    // The request is cloned because answer is replaced by the reply, and
                    // SnmpIsInTable needs the request that produced that reply.
                    prevRequest = (VbCollection)answer.Clone();
                    answer = device.Con.SnmpGetNext(answer);
                    // In this do-while the answer is passed to SetLocalDevice before the table
                    // check, including the answer that ends the walk.
                    SetLocalDevice(answer);
                } while (SnmpIsInTable(prevRequest, answer));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Get_LLDPRemTable(DeviceIxneren device)
        {
            string[] remoteOidList = {"1.3.111.2.802.1.1.13.1.4.1.1.2", "1.3.111.2.802.1.1.13.1.4.1.1.5", "1.3.111.2.802.1.1.13.1.4.1.1.6", "1.3.111.2.802.1.1.13.1.4.1.1.7", "1.3.111.2.802.1.1.13.1.4.1.1.8"};
            Vb[] vbList = new Vb[remoteOidList.Length];
            for (int i = 0; i < remoteOidList.Length; i++)
            {
                vbList[i] = new Vb(remoteOidList[i]);
            }

            if (!device.Con.IsConnected)
            {
                device.Con.Connect();
            }

            try
            {
                VbCollection prevRequest = new VbCollection();
                VbCollection answer = new VbCollection(vbList);

                // Here the table check comes before use, so only in-table answers become devices.
                // Each five-column reply is one row and one LldpRemoteDevice.
                while (true)
                {
                    prevRequest = (VbCollection)answer.Clone();
                    answer = device.Con.SnmpGetNext(answer);

                    if (SnmpIsInTable(prevRequest, answer))
                        AddRemoteDevice(answer);
                    else
                        break;
                } 
                return true;
            }
            catch
            {
                return false;
            }
        }

        bool SetLocalDevice(VbCollection localSysData)
        {
            return _local.Set(localSysData);
        }

        /// <summary>
        /// The local device is replaced, not emptied, so an object taken earlier through Local
        /// keeps its old data.
        /// </summary>
        public void ClearLocalDevice()
        {
            _local = new LldpLocalDevice();
        }

        /// <summary>
        /// Empties the same list that Remote returns, so a list obtained earlier becomes empty too.
        /// </summary>
        public void ClearRemoteDevices()
        {
            _remote.Clear();
        }

        public LldpLocalDevice Local
        {
            get
            {
                return _local;
            }
            set
            {
                _local = value;
            }
        }
        /// <summary>
        /// Returns the stored list itself, so callers can change the remote devices through it.
        /// </summary>
        public List<LldpRemoteDevice> Remote
        {
            get
            {
                return _remote;
            }            
        }

    }
}
