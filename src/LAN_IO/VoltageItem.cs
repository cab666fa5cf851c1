using System;

namespace LAN_IO
{
    /// <summary>
    /// This holds average, minimum and maximum voltage for one channel at one time. Nothing checks
    /// that Min &lt;= Avg &lt;= Max.
    /// </summary>
    public class VoltageItem
    {
        /// <summary>
        /// Time starts at local creation time. Channel starts at -1 rather than 0, so an unassigned
        /// item is not mistaken for channel 0.
        /// </summary>
        public VoltageItem()
        {
            Time = DateTime.Now;
            Channel = -1;
        }

        private DateTime _Time;
        public DateTime Time
        {
            get
            {
                return _Time;
            }
            set
            {
                _Time = value;
            }
        }

        private int _Chanel;
        public int Channel
        {
            get
            {
                return _Chanel;
            }
            set
            {
                _Chanel = value;
            }
        }

        private decimal _VoltageAvg;
        public decimal VoltageAvg
        {
            get
            {
                return _VoltageAvg;
            }
            set
            {
                _VoltageAvg = value;
            }
        }

        private decimal _VoltageMin;
        public decimal VoltageMin
        {
            get
            {
                return _VoltageMin;
            }
            set
            {
                _VoltageMin = value;
            }
        }

        private decimal _VoltageMax;
        public decimal VoltageMax
        {
            get
            {
                return _VoltageMax;
            }
            set
            {
                _VoltageMax = value;
            }
        }

    }
}
