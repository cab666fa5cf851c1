using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    ///   Заглушка для проверки
    /// </summary>
    public class PgmTestBool: PgmProtocol
    {
        /// <summary>
        /// Собственно тестовые данные
        /// </summary>
        protected override object ReadObject()
        {
            return true;
        }

        /// <summary>
        /// Собственно тестовые данные
        /// </summary>
        protected override void WriteObject(object o)
        {
            return;
        }

    }

    /// <summary>
    ///   Протокол опроса температуры по LAN и RS485 устройства I-8402
    /// </summary>
    public class PgmTemperatureLan485: PgmProtocol
    {
        // Чтение объекта
        protected override object ReadObject()
        {
            var buf = new List<byte>();

            // Подготовка запроса
            buf.Add(0x51);
            buf.Add(0x30);
            buf.Add(0x00);

            // Обмен
            Con.ExchangePacket(buf);

            // Декодирование температуры
            var bb = (buf[1] << 8) | buf[2];
            var bbb = bb;
            // Знак числа
            var znGr = false;
            if ((bbb & 0x8000) == 0x8000) {
                znGr = true;
                // перевод из обратного кода
                bbb = (~bbb) + 1;
            }

            // Выделяем целую и дробную части числа
            var ci = (bbb >> 4) & 0x7F;  var cd = bbb & 0xF;

            // Преобразовываем дробную цифру
            float rt = 0;
            float rtInc = (1)/2f;
            if ((cd & 8) == 8) rt = rt + rtInc;
            rtInc /= 2f;
            if ((cd & 4) == 4) rt = rt + rtInc;
            rtInc /= 2f;
            if ((cd & 2) == 2) rt = rt + rtInc;
            rtInc /= 2f;
            if ((cd & 1) == 1) rt = rt + rtInc;
            // Трансформируем в форму OMSA
            rt += ci;
            if (znGr)
                rt = -rt;

            // Форматируем
            var d = Math.Round((decimal)(float)rt, 1);

            return d;
        }
    }

    /// <summary>
    ///   Опрос и запись состояния регистра для разных модулей EVA 
    /// </summary>
    public class PgmRegSwitchEva: PgmProtocol
    {
        // Адрес модуля
        protected int Address;

        // Адрес регистра
        protected int Register;

        // Положение первого (или единственного) бита значения
        protected int Bit;

        // Положение старшего бита значения
        protected int BitH;

        // Положение младшего бита значения
        protected int BitL;

        /// <summary>
        /// Конструктор простого варианта обмена (без указания битов)
        /// </summary>
        /// <param name="adr">Адрес модуля</param>
        /// <param name="reg">Номер регистра</param>
        public PgmRegSwitchEva(int adr, int reg)
        {
            Address = adr;
            Register = reg;
            Bit = -1;
            BitH = -1;
            BitL = -1;
        }
        
        /// <summary>
        /// Конструктор варианта обмена с учётом одного бита
        /// </summary>
        /// <param name="adr">Адрес модуля</param>
        /// <param name="reg">Номер регистра</param>
        /// <param name="bit">Номер бита</param>
        public PgmRegSwitchEva(int adr, int reg, int bit) : this(adr, reg)
        {
            Bit = bit;
        }

        /// <summary>
        /// Конструктор варианта обмена с учётом групп битов
        /// </summary>
        /// <param name="adr">Адрес модуля</param>
        /// <param name="reg">Номер регистра</param>
        /// <param name="bitH">Номер старшего бита в группе</param>
        /// <param name="bitL">Номер младшего бита в группе</param>
        public PgmRegSwitchEva(int adr, int reg, int bitH, int bitL) : this(adr, reg)
        {
            BitH = bitH;
            BitL = bitL;
        }

        // Чтение объекта
        protected override object ReadObject()
        {
            var buf = new List<byte>();

            // Подготовка запроса
            buf.Add(0x51);
            buf.Add((byte) Address);
            buf.Add((byte) Register);

            // Обмен
            Con.ExchangePacket(buf);

            // Анализ принятых данных
            int r = (buf[1] << 8) | buf[2];

            // Если бит указан - возвращаем значение бита
            if (Bit >= 0) return GetBit(r, Bit);

            // Если указана группа битов - возвращаем значение с учётом этих битов
            if (BitL >= 0) return GetBits(r, BitH, BitL);

            return r;
        }

        // Запись объекта
        protected override void WriteObject(object o)
        {
            var buf = new List<byte>();

            // Переменная с полным значением для записи
            int r = 0;

            // Если указан бит - модифицируем значение этого бита
            if (Bit >= 0)
            {
                // Подготовка запроса
                buf.Add(0x51);
                buf.Add((byte)Address);
                buf.Add((byte)Register);

                // Обмен
                Con.ExchangePacket(buf);

                // Анализ принятых данных
                r = (buf[1] << 8) | buf[2];
                SetBit(ref r, Bit, (bool)o);
            }
            else if (BitL >= 0)
            {
                // Подготовка запроса
                buf.Add(0x51);
                buf.Add((byte)Address);
                buf.Add((byte)Register);

                // Обмен
                Con.ExchangePacket(buf);

                // Анализ принятых данных
                r = (buf[1] << 8) | buf[2];
                SetBits(ref r, BitH, BitL, (int)o);
            }
            else
            {
                r = (int) o;
            }

            buf.Clear();

            // Подготовка запроса
            buf.Add(0x50);
            buf.Add((byte)Address);
            buf.Add((byte)Register);
            buf.Add((byte)((r >> 8) & 0xFF));
            buf.Add((byte)(r & 0xFF));


            // Обмен
            Con.ExchangePacket(buf);
        }

        // Получить группу битов значения
        protected int GetBits(int data, int bitH, int bitL)
        {
            var a = 1;
            for (var i = bitH - bitL; i > 0; i--)
            {
                a <<= 1
                    ;
                a |= 1;
            }

            return (data >> bitL) & a;
        }

        // Задать группу битов значения
        protected void SetBits(ref int data, int bitH, int bitL, int bits)
        {
            var s = data;
            int res;
            var a = 1;
            for (var i = bitH - bitL; i > 0; i--)
            {
                a <<= 1
                    ;
                a |= 1;
            }

            a <<= bitL;

            s &= ~a;
            res = (bits << bitL) & a;
            res |= s;

            data = res;
        }

        // Получить один бит значения
        protected bool GetBit(int data, int bitPos)
        {
            var bitmask = 1 << bitPos;
            if ((data & bitmask) == bitmask)
                return true;

            return false;
        }

        // Задать значение бита
        protected void SetBit(ref int data, int bitPos, bool bitValue)
        {
            var bitmask = 1 << bitPos;
            data = data & ~bitmask;
            if (bitValue)
                data = data | bitmask;
        }
    }

    /// <summary>
    /// Состояния порта 88E6321
    /// </summary>
    public class PgmPortStatus6S: PgmProtocol
    {
        // Номер запрашваемых данных
        protected int DataOffset;

        // Номер слота
        protected int Slot;

        // Номер порта
        protected int Port;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="s">Номер слота</param>
        /// <param name="p">Номер порта</param>
        /// <param name="d">Номер запрашваемых данных</param>
        public PgmPortStatus6S(int s, int p, int d)
        {
            Slot = s;
            Port = p;
            DataOffset = d;
        }

        // Чтение объекта
        protected override object ReadObject()
        {
            var buf = new List<byte>();

            switch (DataOffset)
            {
                // Состояние порта
                case 1:
                case 2:
                    buf.Add(0x55);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x01);
                    break;
                    
                case 3:
                case 4:
                case 5:
                    buf.Add(0x55);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x11);
                    break;

                case 6:
                case 7:
                    buf.Add(0x51);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x09);
                    break;

                case 8:
                case 9:
                case 10:
                case 11:
                    buf.Add(0x51);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x04);
                    break;

                case 17:
                    buf.Add(0x53);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x04);
                    break;

                case 18:
                    buf.Add(0x53);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x06);
                    break;

                case 19:
                    buf.Add(0x53);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x08);
                    break;

                case 33:
                case 34:
                case 35:
                    buf.Add(0x53);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x07);
                    break;

                case 36:
                case 37:
                case 38:
                    buf.Add(0x53);
                    buf.Add((byte)Slot);
                    buf.Add((byte)Port);
                    buf.Add(0x08);
                    break;
            }

            Con.ExchangePacket(buf);

            var data = (buf[1] << 8) | buf[2];
            switch (DataOffset)
            {
                // Состояние порта
                case 1:
                    if ((data & 0x04) > 0) return true;
                    return false;

                // Состояние автоопределения скорости 1000Base-T порта
                case 2:
                    if ((data & 0x20) > 0) return true;
                    return false;

                // Текущее состояние линка 1000Base-T порта
                case 3:
                    if ((data & 0x40) > 0) return false;
                    return true;

                // Скорость 100Base-T порта
                case 4:
                    var bit14 = (data >> 15) & 1;
                    var bit15 = (data >> 14) & 1;
                    var fullDuplex = ((data >> 13) & 1) > 0;
                    data = (bit14 << 1) + bit15;
                    switch (data)
                    {
                        case 0:
                            return fullDuplex? PortSpeed100Tx.Speed10Fdx : PortSpeed100Tx.Speed10Hdx;
                        case 1:
                            return fullDuplex? PortSpeed100Tx.Speed100Fdx : PortSpeed100Tx.Speed100Hdx;
                    }
                    return null;

                    // Скорость 1000Base-T порта
                case 5:
                    bit14 = (data >> 15) & 1;
                    bit15 = (data >> 14) & 1;
                    fullDuplex = ((data >> 13) & 1) > 0;
                    data = (bit14 << 1) + bit15;
                    switch (data)
                    {
                        case 0:
                            return fullDuplex? PortSpeed1000T.Speed10Fdx : PortSpeed1000T.Speed10Hdx;
                        case 1:
                            return fullDuplex? PortSpeed1000T.Speed100Fdx : PortSpeed1000T.Speed100Hdx;
                        case 2:
                            return fullDuplex? PortSpeed1000T.Speed1000Fdx : PortSpeed1000T.Speed1000Hdx;
                    }
                    return null;

                // Состояние WOL MAC
                case 6:
                    if ((data & 0x200) > 0) return true;
                    return false;

                // Состояние WOL событий PHY
                case 7:
                    if ((data & 0x100) > 0) return true;
                    return false;

                // Состояния обработки дроп-пакетов в PHY
                case 8:
                    if ((data & 0x100) > 0) return true;
                    return false;

                // Состояние обработки растянутых кадров
                case 9:
                    if ((data & 0x80) > 0) return true;
                    return false;

                // Состояние стандарта линка
                case 10:
                    if ((data & 0x40) > 0) return true;
                    return false;

                // Состояние LED в PHY
                case 11:
                    if ((data & 0x20) > 0) return true;
                    return false;

                // Состояние выходного режима ATU
                case 17:
                    data = (data >> 2) & 0x3;
                    switch (data)
                    {
                        case 0:
                            return PortAtu6097EgressMode.NoUnknownDa;
                        case 1:
                            return PortAtu6097EgressMode.NoMulticastDa;
                        case 2:
                            return PortAtu6097EgressMode.NoUnicastDa;
                        case 3:
                            return PortAtu6097EgressMode.All;
                    }
                    return null;

                // DiscardTagged
                case 18:
                    if ((data & 0x800) > 0) return true;
                    return false;

                // DiscardUntagged
                case 19:
                    if ((data & 0x80) > 0) return true;
                    return false;

                // Состояния VLAN Table control
                case 33:
                    data = (data >> 13) & 0x7;
                    return data;

                // Состояния VLAN Table
                case 34:
                    if ((data & 0x1000) > 0) return true;
                    return false;

                // VLAN Table control
                case 35:
                    data = data & 0xFFF;
                    return data;

                // VLAN Table control
                case 36:
                    data = (data >> 10) & 0x3;
                    switch(data)
                    {
                        case 0:
                            return PortVlan6097Mode.Disabled;
                        case 1:
                            return PortVlan6097Mode.Fallback;
                        case 2:
                            return PortVlan6097Mode.Check;
                        case 3:
                            return PortVlan6097Mode.Secure;
                    }
                    return null;

                // Режим IGMP/MLD 
                case 37:
                    if ((data & 0x200) > 0) return true;
                    return false;

                // Режим IGMP/MLD 
                case 38:
                    if ((data & 0x100) > 0) return true;
                    return false;
            }
            
            return null;
        }
    }

    /// <summary>
    /// Статистики порта 88E6321
    /// </summary>
    public class PgmPortStats6S: PgmProtocol
    {
        // Номер запрашваемых данных
        protected int DataOffset;

        // Номер порта
        protected int Port;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="p">Номер порта</param>
        /// <param name="d">Номер запрашваемых данных</param>
        public PgmPortStats6S(int p, int d)
        {
            Port = p;
            DataOffset = d;
        }

        // Чтение объекта
        protected override object ReadObject()
        {
            var buf = new List<byte>();

            buf.Add(0xC3);
            buf.Add((byte)DataOffset);
            buf.Add((byte)Port);

            Con.ExchangePacket(buf);

            int data = (buf[1] << 24) | (buf[2] << 16) | (buf[3] << 8) | buf[4];
            return data;
        }

    }

}
