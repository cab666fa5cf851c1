/*
 * A group with any code and any value. Doubles and floats print in invariant culture with a
 * decimal point and one to sixteen decimals, and every other value goes through Convert.ToString
 * in invariant culture.
 */
using System;
using System.Globalization;

namespace Rensatix.DXF
{
    class DxfGCUni : DxfGC
    {
        private int m_code;
        private object m_value;

        public DxfGCUni(int code, object value)
        {
            m_code = code;
            m_value = value;
        }

        public override int Code
        {
            get { return m_code; }
        }

        public override string Value
        {
            get
            {
                if (m_value is double || m_value is float)
                {
                    // For example, 3.0 prints as "3.0", 2.5 as "2.5" and 0.125 as "0.125".
                    return Convert.ToDouble(m_value).ToString("0.0###############", CultureInfo.InvariantCulture);
                }
                return Convert.ToString(m_value, CultureInfo.InvariantCulture);
            }
        }
    }
}
