using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    /// <summary>
    ///   Реализация команд управления EKI-Z132, аккуратная реализация DIND3
    /// </summary>
    public class PgmTrapDst16: PgmProtocol
    {
        /// <summary>
        ///   Номер запрашваемых данных
        /// </summary>
        protected int DataOffset;

        /// <summary>
        ///   Дополнительный байт
        /// </summary>
        protected int DataOffset2;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="d">Номер запрашваемых данных</param>
        /// <param name="d2">Доп.байт</param>
        public PgmTrapDst16(int d, int d2)
        {
            DataOffset = d;
            DataOffset2 = d2;
        }

        // Чтение объекта
        protected override object ReadObject()
        {
            // The same list carries the request and is then parsed as the reply, with data
            // starting at index 1.
            List<byte> buf = new List<byte>();

            // Подготовка запроса
            buf.Add(0xB7);
            // The cast keeps only the low 8 bits, so an offset of 258 is sent as 2.
            buf.Add((byte) DataOffset);
            buf.Add((byte) DataOffset2);

            // Обмен
            Con.ExchangePacket(buf);

            // Анализ принятых данных
            switch (DataOffset)
            {
                // Состояние последней посылки SNMP trap
                case 1:
					// Any nonzero byte counts as true.
					if (buf[1]>0) return true; 
					else return false;

                // IP адрес сервера SNMP trap
                case 2:
                    var mx = new byte[4];
                    for (var i=0; i<4; i++) mx[i]=buf[1+i];
                    var a = new IpAddr(mx);
                    return a;

                // Порт сервера SNMP trap
                case 3:
                    // Big-endian, high byte first: the bytes 0x1F, 0x90 give port 8080.
                    var port = (buf[1] << 8) | buf[2];
                    return port;

                // Описание
                case 4:
                    var s = PgmProtocol.GetDescription(buf, 1);
                    return s;
            }

            // Offsets other than 1 to 4 yield null.
            return null;
        }

        // Запись объекта
        protected override void WriteObject(object o)
        {
            List<byte> buf = new List<byte>();

            // Подготовка запроса
            buf.Add(0xB6);
            buf.Add((byte) DataOffset);
            buf.Add((byte) DataOffset2);

            int i, n;
            switch (DataOffset)
            {
                // Состояние последней посылки SNMP trap
                case 1:
                    n=(bool)o?1:0;
                    buf.Add((byte)n);
                    break;

                // IP адрес сервера SNMP trap
                case 2:
                    IpAddr a=(IpAddr)o;
                    var mx = a.AddrBytes;
                    for (byte i2=0; i2<4; i2++)
                    {
                        var b=mx[i2];
                        buf.Add(b);
                    }
                    break;

                // Порт сервера SNMP trap
                case 3:
                    n=(int)o;
                    // High byte first; only the low 16 bits survive, so 70000 goes out as 0x11,
                    // 0x70 and reads back as 4464.
                    buf.Add((byte)((n>>8)&0xFF));
                    buf.Add((byte)(n&0xFF));
                    break;
 
                // Описание
                case 4:
                    string s=((string)o);
                    // Always exactly 16 bytes: longer text is cut, shorter text is padded with
                    // zeros, and each char keeps only its low 8 bits.
                    for (i=0; i<16; i++)
                    {
                        if (i<s.Length) buf.Add((byte)s[i]);
                            else buf.Add((byte)0);
                    }
                break;

                // Unknown offsets return before the padding to 8 bytes and the exchange, so
                // nothing is sent. A flag makes 4 bytes plus 4 zero bytes of padding; the
                // description makes 19 and needs none.
                default:
                    return;
            }

            while (buf.Count < 8) buf.Add(0);

            // Обмен
            Con.ExchangePacket(buf);
        }
    }

    /// <summary>
    ///   Syslog EKI-Z132, DIND3
    /// </summary>
    public class PgmSyslog: PgmProtocol
    {
        /// <summary>
        ///   Номер запрашваемых данных
        /// </summary>
        protected int DataOffset;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="d">Номер запрашваемых данных</param>
        public PgmSyslog(int d)
        {
            DataOffset = d;
        }

        // Чтение объекта
        protected override object ReadObject()
        {
            List<byte> buf = new List<byte>();

            // Подготовка запроса
            buf.Add(0x71);
            buf.Add(0x51);
            buf.Add((byte) DataOffset);
            buf.Add((byte) 0);

            // Обмен
            Con.ExchangePacket(buf);

            // Анализ принятых данных
            switch (DataOffset)
            {
                // Код работы
                case 1:
                    // Any nonzero byte reads as true.
                    return buf[1] > 0;
            }

            return null;
        }

        // Запись объекта
        protected override void WriteObject(object o)
        {
            List<byte> buf = new List<byte>();

            // Подготовка запроса
            buf.Add(0x70);
            buf.Add(0x51);
            buf.Add((byte) DataOffset);
            buf.Add((byte) 0);

            // Other offsets still send the four header bytes, with no value byte.
            switch (DataOffset)
            {
                // Код работы
                case 1:
                    bool b=(bool)o;
                    buf.Add((byte)(b?1:0));
                    break;
            }

            // Обмен
            Con.ExchangePacket(buf);
        }

    }
}
