using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace Rensatix.Devices
{
    /// <summary>
    /// Serial link that sends packets as ASCII hex text: a start byte, two hex digits per data
    /// byte, a CRC byte as two more digits, then CR LF.
    /// </summary>
    public class UsbIxnerenConnection  :Connection
    {
        SerialPort Port = new SerialPort();
        public string PortName;

        /// <summary>
        /// Line settings are fixed at 38400 baud, 8 data bits, one stop bit and no parity. Only the
        /// read timeout can be changed later.
        /// </summary>
        public UsbIxnerenConnection(string port)
        {
            PortName = port;
            Port.BaudRate = 38400;
            Port.DataBits = 8;
            Port.StopBits = StopBits.One;
            Port.Parity = Parity.None;
            // ReadPacket reads one byte at a time, so each byte may wait up to this many
            // milliseconds before a TimeoutException.
            Port.ReadTimeout = 3000;
            // -1 is SerialPort.InfiniteTimeout, so a write blocks until every byte has gone out.
            Port.WriteTimeout = -1;
        }

        public void SetReadTimeout(int ms)
        {
            Port.ReadTimeout = ms;
        }

        public override string ConString
        {
            get { return PortName; }
        }

        public override void Connect()
        {
            // The name is applied only here, so PortName may be changed at any time before
            // opening.
            Port.PortName = PortName;
            Port.Open();
            IsConnected = true;
        }

        public override void Disconnect()
        {
            Port.Close();
            // The port is disposed and the field is never replaced, so this instance cannot be
            // connected again after Disconnect.
            Port.Dispose();
            IsConnected = false;
        }

        public void Dispose()
        {
            Port.Dispose();
        }

        /// <summary>
        /// Folds one byte into the running CRC, least significant bit first. Bytes must be fed in
        /// frame order.
        /// </summary>
        protected void CalcCRCUpdate(ref byte crc, byte data)
        {
            crc = (byte)(crc ^ data);
            for (int j = 0; j < 8; j++)
            {
                if ((crc & 0x01) == 0x01)
                {
                    crc = (byte)((crc >> 1) ^ 0x8c);
                }
                else
                {
                    crc = (byte)(crc >> 1);
                }
            }
        }

        public int GetSnmpVersion()
        {
            PgmBasicSnmp pgm = new PgmBasicSnmp();
            return (int)pgm.Read(this);
        }

        protected byte CalcCRC(byte[] packet, int packet_size)
        {
            // The CRC starts at 0 and covers only the first packet_size bytes. With packet_size 0
            // the result is 0.
            byte crc = 0;
            for (int i = 0; i < packet_size; ++i)
            {
                CalcCRCUpdate(ref crc, packet[i]);        /*  calculate CRC                        */
            }
            return (crc);                             /*  return CRC value                     */
        }

        /// <summary>
        /// For example, data {0x12, 0xAB} goes out as ':', '1', '2', 'A', 'B', two CRC digits, CR
        /// and LF, nine bytes in all. Hex digits are always upper case.
        /// </summary>
        protected override void WritePacket(byte[] data)
        {
            char[] charValues = new char[16] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

            List<byte> list = new List<byte>();
            list.Add(0x3A);
            byte b;
            for (int pos = 0; pos < data.Length; pos++)
            {
                b = (byte)((data[pos] >> 4) &0xf);
                list.Add((byte)charValues[b]);
                b = (byte)(data[pos] & 0xf);
                list.Add((byte)charValues[b]);
            }


          // The CRC is taken over the raw bytes, not over their hex text.
          byte b1 = CalcCRC(data, data.Length);
          b = (byte)((b1 >> 4) & 0xf);
          list.Add((byte)charValues[b]);
          b = (byte)(b1 & 0xf);
          list.Add((byte)charValues[b]);


            list.Add(0x0D);
            list.Add(0x0A);

            byte[] rawdata = list.ToArray();
            Port.Write(rawdata, 0, rawdata.Length);
        }

        protected override void ReadPacket(out byte[] data)
        {
            List<byte> rawdata = new List<byte>();
            byte b;

            // Blocks until an LF arrives. A frame with no LF ends only through the read timeout.
            do
            {
                b = (byte)Port.ReadByte();
                rawdata.Add(b);
            }
            while (b != 0x0a);

            List<byte> list = new List<byte>();
            // Skips the start byte at index 0 and the trailing CR LF and decodes each pair of hex
            // digits. A non-hex character makes byte.Parse throw FormatException.
            for (int pos = 1; pos < rawdata.Count - 2; pos += 2)
            {
                string ss = string.Format("{0}{1}", (char)rawdata[pos], (char)rawdata[pos + 1]);
                list.Add(byte.Parse(ss, System.Globalization.NumberStyles.HexNumber));
            }

            
            // The last decoded byte is the received CRC and is checked against the CRC of all
            // bytes before it. A frame with no hex pairs throws from the list index instead.
            byte crc = CalcCRC(list.ToArray(),list.Count-1);
            if (crc != list[list.Count - 1])
            {
                throw new Exception("COM: bad CRC");
            }

            // Callers get only the payload, without the CRC byte.
            list.RemoveAt(list.Count - 1);
            data = list.ToArray();
        }

        public override void WritePacket(List<byte> list)
        {
            // The prefix is inserted into the caller's own list, so that list is changed after the
            // call.
            list.Insert(0, (byte)0x42);   // B
            base.WritePacket(list);
        }

        public override void ReadPacket(out List<byte> list)
        {
            base.ReadPacket(out list);
            // Removes the first byte of what the base returns. An empty result makes RemoveRange
            // throw.
            list.RemoveRange(0, 1);
        }

        /// <summary>
        /// Lists the COM port names of attached USB devices whose DeviceID contains this id. It
        /// queries WMI, so it works only on Windows.
        /// </summary>
        public static List<string> GetComPorts()
        {
            List<string> ports = new List<string>();

            // Any failure, including a missing DeviceID or Caption, ends the scan and returns the
            // ports found so far.
            try
            {
                ManagementObjectSearcher ms = new ManagementObjectSearcher(@"root\CIMV2",
                    "SELECT * FROM Win32_PnPEntity");
                foreach (ManagementObject MO in ms.Get())
                {
                    string deviceId = MO["DeviceID"].ToString();
                    if (deviceId.Contains(@"USB\VID_03EB&PID_2307"))
                    {
                        string s = MO["Caption"].ToString();
                        int pos = s.IndexOf("COM");
                        // Takes the caption from "COM" onward and trims trailing non-digits, so a
                        // caption ending "(COM7)" gives "COM7". A caption with no digit after
                        // "COM" empties the builder, and the index then throws.
                        if (pos > 0)
                        {
                            StringBuilder sb = new StringBuilder(s.Substring(pos));
                            while (!char.IsDigit(sb[sb.Length - 1])) sb.Remove(sb.Length - 1, 1);
                            string name = sb.ToString();
                            ports.Add(name);
                        }
                    }
                }
            }
            catch { }

            return ports;
        }

    }
}
