using System.Net.NetworkInformation;
using Rensatix.Resources;

namespace Rensatix.Devices
{
    /// <summary>
    /// switch MAC addresses record
    /// </summary>    
    public class DynamicMacBaseStatus : BaseStatus
    {        
        /// <summary>
        /// Auto-property with no default, so Mac stays null until it is assigned.
        /// </summary>
        public MacAddr Mac { get; set; }
    }

    public class DynamicMac6097Status : DynamicMacBaseStatus
    {
        /// <summary>
        ///  Port field containing ports and statuses
        /// </summary>        
        public MultiBools Ports { get; set; }
        /// <summary>
        ///  Aging field containing mac livetimes
        /// </summary>        
        public int Age { get; set; }
    }    

    /// <summary>
    /// Adds no members to PortFiberStatus. It only gives fiber status a distinct type.
    /// </summary>
    public class PortStatus1000XBb : PortFiberStatus
    {
    }
}
