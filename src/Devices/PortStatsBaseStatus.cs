/*
 * Small status types. One counter type reads and writes its eight counters through ReadProperty
 * and WriteProperty, each call naming the property itself. IndexStatus keeps its index in a plain
 * field and appends it to the inherited Key. One SFP port status exposes its module type as a
 * read-only value.
 */
using System;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// Adds no members to PortBaseStatus.
    /// </summary>
    public class PortStatsBaseStatus : PortBaseStatus
    {
        public PortStatsBaseStatus()
            : base()
        {
        }
    }

    public class PortStats6097Status : PortStatsBaseStatus
    {
        /// <summary>
        /// Each accessor passes a lambda that selects this same property, so the getter and setter
        /// refer to one stored value. The (int) cast throws if that value is null or of another
        /// type.
        /// </summary>
        public int TotalIn { get { return (int)ReadProperty(() => TotalIn); } set { WriteProperty(() => TotalIn, value); } }
        public int TotalOut { get { return (int)ReadProperty(() => TotalOut); } set { WriteProperty(() => TotalOut, value); } }
        public int BroadcastIn { get { return (int)ReadProperty(() => BroadcastIn); } set { WriteProperty(() => BroadcastIn, value); } }
        public int BroadcastOut { get { return (int)ReadProperty(() => BroadcastOut); } set { WriteProperty(() => BroadcastOut, value); } }
        public int MulticastIn { get { return (int)ReadProperty(() => MulticastIn); } set { WriteProperty(() => MulticastIn, value); } }
        public int MulticastOut { get { return (int)ReadProperty(() => MulticastOut); } set { WriteProperty(() => MulticastOut, value); } }
        public int UnicastIn { get { return (int)ReadProperty(() => UnicastIn); } set { WriteProperty(() => UnicastIn, value); } }
        public int UnicastOut { get { return (int)ReadProperty(() => UnicastOut); } set { WriteProperty(() => UnicastOut, value); } }
    }
    
    public class IndexStatus : BaseStatus, IIndexConfig
    {
        #region fields
        private int m_index;

        #endregion

        /// <summary>
        /// Stored locally and not routed through ReadProperty or WriteProperty.
        /// </summary>
        [ValueDoNotDisplay()]
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        [ValueDoNotDisplay()]
        public override string Key
        {
            get
            {
                // If base.Key is "Port" and Index is 3, this gives "Port[3]", so entries that
                // share a base key still get distinct keys.
                return string.Format("{0}[{1}]", base.Key, Index);
            }
        }
    }

    public class PortStatusSfp6S : PortFiberStatus
    {
        /// <summary>
        /// The setter still calls WriteProperty; the attribute only marks the value as read-only.
        /// </summary>
        [ValueReadOnly()]
        public SfpMode SfpModule { get { return (SfpMode)ReadProperty(() => SfpModule); } set { WriteProperty(() => SfpModule, value); } }
    }
}
