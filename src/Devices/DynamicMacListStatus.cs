using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// switch MAC address table, read as one list
    /// </summary>
    public class DynamicMacListStatus : BaseStatus
    {
        /// <summary>
        /// A plain field, not stored through ReadProperty like Items. It defaults to
        /// DynamicMac6097Status.
        /// </summary>
        private DynamicMacBaseStatus _listType = new DynamicMac6097Status();

        /// <summary>
        ///  Record type of the list items (columns of the table)
        /// </summary>
        [ValueDoNotDisplay]
        public DynamicMacBaseStatus ListType
        {
            get { return _listType; }
            set { _listType = value; }
        }

        /// <summary>
        /// Elements may be any DynamicMacBaseStatus subtype.
        /// </summary>
        public DynamicMacBaseStatus[] Items
        {
            get { return (DynamicMacBaseStatus[])ReadProperty(() => Items); }
            set { WriteProperty(() => Items, value); }
        }
    }
}
