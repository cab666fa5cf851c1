// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System;

namespace ZedGraph
{
    // A point in time as an OLE automation date (days), usable as a graph X value.
    public struct XDate
    {
        private double _xlDate;

        public XDate(DateTime dateTime)
        {
            _xlDate = dateTime.ToOADate();
        }

        public double XLDate
        {
            get { return _xlDate; }
        }

        public DateTime DateTime
        {
            get { return DateTime.FromOADate(_xlDate); }
        }

        public static implicit operator double(XDate xDate)
        {
            return xDate._xlDate;
        }
    }
}
