/*
 * Decodes fields of raw byte lists from a device: a zero-terminated description, a hex serial
 * number and a product identifier built from a type letter and two code bytes.
 * PgmSecurityActualLevel uses the inherited Con to request the login level and maps the reply byte
 * to LoginLevelIxnerenDevice. The static helpers read fixed positions starting at oft, so the list
 * must reach far enough past it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rensatix.Controls;
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public class PgmProtocol : Protocol
    {
        /// <summary>
        /// Reads at most 16 bytes from oft and stops at the first zero; each byte becomes one char
        /// by its numeric value, so 65, 66, 0 gives "AB". The list needs oft + 16 entries unless a
        /// zero comes sooner.
        /// </summary>
        public static String GetDescription(List<byte> q, int oft)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 16; i++)
            {
                int b = q[oft + i];
                if (b == 0)
                    break;
                else
                    sb.Append((char)b);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Always reads exactly 7 bytes and writes each as two uppercase hex digits, giving 14
        /// characters; bytes 1, 171 start the string with "01AB".
        /// </summary>
        public static String GetSerial(List<byte> q, int oft)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 7; i++)
            {
                sb.AppendFormat("{0:X2}", q[oft + i]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Byte oft picks a family letter; byte oft+1 is split into nibbles x (high) and y (low)
        /// with l = x + y, byte oft+2 into r1 and r2, while s and t keep both bytes whole. Example:
        /// 'G', 0x11, 0x14 gives x = 1, y = 1, l = 2, r1 = 1, r2 = 4 and returns Device2G214. Any
        /// letter not listed leaves Unknown.
        /// </summary>
        public static ProductIxneren GetProduct(List<byte> q, int oft)
        {
            ProductIxneren pm = ProductIxneren.Unknown;
            // Because l is a sum, 0x02, 0x11 and 0x20 all give l = 2, so tests on l alone do not
            // tell those bytes apart; tests on x and y do.
            int x = (q[oft + 1] >> 4) & 0x0F;
            int y = q[oft + 1] & 0x0F;
            int l = x + y;
            int r1 = (q[oft + 2] >> 4) & 0x0F;
            int r2 = q[oft + 2] & 0x0F;
            int s = q[oft + 1];
            int t = q[oft + 2];
            switch ((char)q[oft])
            {
                case 'A':
                    // Within a letter the tests are separate ifs, not else-if, so when several
                    // match the last one assigned stands.
                    if ((l == 2) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device200MAdam2;
                    if ((l == 2) && (r1 == 8) && (r2 == 0))
                        pm = ProductIxneren.Device200MAdam8;
                    break;
                case 'E':
                    if ((l == 2) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device200MEva2;
                    if ((l == 2) && (r1 == 8) && (r2 == 0))
                        pm = ProductIxneren.Device200MEva8;
                    if ((l == 0) && (r1 == 0) && (r2 == 1))
                        pm = ProductIxneren.DeviceEipi;
                    // 0x2D gives x = 2, y = 13, l = 15; with 0x01 (r1 = 0, r2 = 1) this is the
                    // only test in this case that matches.
                    if ((x == 2) && (y == 13) && (r1 == 0) && (r2 == 1))
                        pm = ProductIxneren.Device200M201E;
                    break;
                case 'G':
                    if ((l == 2) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device2G214;
                    if ((l == 2) && (r1 == 1) && (r2 == 0))
                        pm = ProductIxneren.Device2G210;
                    if ((l == 0) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device2G014;
                    break;
                case 'H':
                    if ((l == 2) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device2G214E;
                    if ((x == 2) && (y == 10) && (r1 == 0) && (r2 == 4))
                        pm = ProductIxneren.Device2G204ECA;
                    if ((x == 2) && (y == 11) && (r1 == 0) && (r2 == 4))
                        pm = ProductIxneren.Device2G204ECB;
                    if ((l == 2) && (r1 == 1) && (r2 == 0))
                        pm = ProductIxneren.Device2G210E;
                    if ((x == 2) && (y == 12) && (r1 == 1) && (r2 == 0))
                        pm = ProductIxneren.Device2G210EBT;
                    if ((l == 2) && (r1 == 3) && (r2 == 0))
                        pm = ProductIxneren.Device2G230E;
                    if ((l == 4) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device2GRSE4;
                    if ((l == 5) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device2GRSE5;
                    if ((l == 6) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device2GRSE6;
                    if ((l == 0) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device2G014E;
                    if ((l == 0) && (r1 == 1) && (r2 == 8))
                        pm = ProductIxneren.Device2G018E;
                    if ((x == 14) && (y == 12) && (r1 == 1) && (r2 == 8))
                        pm = ProductIxneren.Device2G018EC;
                    if ((x == 2) && (y == 13) && (r1 == 0) && (r2 == 1))
                        pm = ProductIxneren.Device2G201E;
                    // Compares whole bytes: s = 20 is 0x14, so x = 1, y = 4, l = 5, which no
                    // nibble test above matches together with t = 4 (r1 = 0, r2 = 4).
                    if ((s == 20) && (t == 4))
                        pm = ProductIxneren.Device2G104E4;
                    if ((s == 21) && (t == 4))
                        pm = ProductIxneren.Device2G104E5;
                    if ((l == 2) && (r1 == 1) && (r2 == 7))
                        pm = ProductIxneren.Device2G217E;
                    if ((x == 2) && (y == 7) && (r1 == 1) && (r2 == 0))
                        pm = ProductIxneren.Device2G2710F;
                    if ((l == 10) && (r1 == 10) && (r2 == 0))
                        pm = ProductIxneren.Device2G10SF;
                    break;
                case 'I':
                    // This case uses else-if on whole bytes, so at most one test applies and
                    // anything else stays Unknown.
                    if ((s == 209) && (t == 0))
                        pm = ProductIxneren.DeviceIplogDelta1;
                    else if ((s == 210) && (t == 0))
                        pm = ProductIxneren.DeviceIplogDelta2;
                    else if ((s == 210) && (t == 1))
                        pm = ProductIxneren.DeviceIplogDelta2GSM;
                    break;
                case 'L':
                    // Bytes other than the two mini variants fall back to DeviceLan485, so this
                    // letter never yields Unknown.
                    if ((l == 0) && (r1 == 0) && (r2 == 5))
                        pm = ProductIxneren.DeviceLan485Mini;
                    else if ((l == 0) && (r1 == 0) && (r2 == 6))
                        pm = ProductIxneren.DeviceLan232Mini;
                    else
                        pm = ProductIxneren.DeviceLan485;
                    break;
                case 'M':
                    if ((l == 2) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device200M214;
                    if ((l == 2) && (r1 == 1) && (r2 == 0))
                        pm = ProductIxneren.Device200M210;
                    break;
                case 'N':
                    if ((l == 2) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device200M214E;
                    if ((l == 2) && (r1 == 1) && (r2 == 0))
                        pm = ProductIxneren.Device200M210E;
                    if ((x == 2) && (y == 10) && (r1 == 0) && (r2 == 4))
                        pm = ProductIxneren.Device200M204ECA;
                    if ((x == 2) && (y == 11) && (r1 == 0) && (r2 == 4))
                        pm = ProductIxneren.Device200M204ECB;
                    if ((l == 4) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device200MRSE4;
                    if ((l == 5) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device200MRSE5;
                    if ((l == 6) && (r1 == 0) && (r2 == 0))
                        pm = ProductIxneren.Device200MRSE6;
                    if ((x == 2) && (y == 13) && (r1 == 0) && (r2 == 1))
                        pm = ProductIxneren.Device200M201E;
                    if ((s == 20) && (t == 4))
                        pm = ProductIxneren.Device200M104E4;
                    if ((s == 21) && (t == 4))
                        pm = ProductIxneren.Device200M104E5;
                    break;
                case 'P':
                    if ((l == 2) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device200M214EPlus;
                    if ((s == 20) && (t == 4))
                        pm = ProductIxneren.Device200M104E4Plus;
                    if ((s == 21) && (t == 4))
                        pm = ProductIxneren.Device200M104E5Plus;
                    break;
                case 'Q':
                    if ((l == 2) && (r1 == 1) && (r2 == 4))
                        pm = ProductIxneren.Device2G214EPlus;
                    if ((s == 20) && (t == 4))
                        pm = ProductIxneren.Device2G104E4Plus;
                    if ((s == 21) && (t == 4))
                        pm = ProductIxneren.Device2G104E5Plus;
                    break;
                case 'R':
                    // This letter and 'B' below return their product without looking at the code
                    // bytes.
                    pm = ProductIxneren.DeviceRingIo;
                    break;
                case 'S':
                    if ((l == 1) && (r1 == 0) && (r2 == 4))
                        pm = ProductIxneren.Device200M14;
                    if ((l == 2) && (r1 == 1) && (r2 == 3))
                        pm = ProductIxneren.Device200M23;
                    break;
                case 'V':
                    if ((s == 10) && (t == 0))
                    {
                        pm = ProductIxneren.DeviceVoIPA;
                    }
                    break;
                case 'B':
                    pm = ProductIxneren.DeviceBackbone22;
                    break;
                case 'C':
                    // Both tests need s = 0x55 and differ only in t; t values other than 2 and
                    // 0xF2 leave Unknown.
                    if ((s == 0x55) && (t == 2))
                        pm = ProductIxneren.Device2G6S116E;
                    if ((s == 0x55) && (t == 0xF2))
                        pm = ProductIxneren.Device2G6S116F;
                    break;
            }
            return pm;
        }
    }
    /// <summary>
    /// Reads the device's current login level through the connection set by Protocol.Read.
    /// </summary>
    public class PgmSecurityActualLevel : PgmProtocol
    {
        protected override object ReadObject()
        {
            StringBuilder sb = new StringBuilder();
            // The request is the single byte '#'; after ExchangePacket returns, index 3 of the
            // same list is read, so the exchange must leave at least four bytes in q.
            List<byte> q = new List<byte>();
            q.Add((byte)'#');
            Con.ExchangePacket(q);
            LoginLevelIxnerenDevice ret;
            // 1, 2 and 3 map to User, Master and Ixneren; every other value, including 0, gives
            // Anonymous. The enum is returned boxed and reaches Device.CfgPropRead, which passes
            // it through CfgPropAfterRead.
            switch (q[3])
            {
                case 1: ret = LoginLevelIxnerenDevice.User; break;
                case 2: ret = LoginLevelIxnerenDevice.Master; break;
                case 3: ret = LoginLevelIxnerenDevice.Ixneren; break;
                default: ret = LoginLevelIxnerenDevice.Anonymous; break;
            }
            return ret;
        }
    }
}
