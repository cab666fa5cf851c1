/*
 * Index config with a RemapRow kept through ReadProperty and WriteProperty, and a LineName held in
 * a plain field instead, marked ValueDoNotDisplay.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class RemapTable2Config : IndexConfig
    {
        string _lineName;
        [ValueDoNotDisplay]
        public string LineName { get { return _lineName; } set { _lineName = value; } }

        public RemapRow Remap
        {
            get { return (RemapRow)ReadProperty(() => Remap); }
            set { WriteProperty(() => Remap, value); }
        }
    }
}
