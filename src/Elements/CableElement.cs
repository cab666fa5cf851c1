/*
 * Models a cable that joins a source port to a destination port, holding its length, status and
 * both ports in the base class's property store. Each port setter moves this cable's
 * PropertyChanged subscription from the old port to the new one. CanConnectToPort decides whether
 * a further port may be attached, based on whichever port is already set. UpdateStatus derives the
 * cable status from the two port statuses and needs both ports assigned first.
 */
using Rensatix.Settings;
using System.ComponentModel;
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.Resources;

namespace Rensatix.Elements
{
    /// <summary>
    /// Kabeláž
    /// </summary>
    public class CableElement : Element
    {
        /// <summary>
        /// Starts with no ports attached, zero length and Unknown status, so UpdateStatus cannot be
        /// called until both ports are set.
        /// </summary>
        public CableElement()
        {
            Length = 0;
            Status = CableStatus.Unknown;
            Name = TextStrings.CableElement;
            SrcPort = null;
            DstPort = null;
        }

        /// <summary>
        /// Délka kabelu
        /// </summary>
        public int Length
        {
            get { return (int)ReadProperty(() => Length); }
            set { WriteProperty(() => Length, value); }
        }

        /// <summary>
        /// Stav kabeláže
        /// </summary>
        public CableStatus Status
        {
            get { return (CableStatus)ReadProperty(() => Status); }
            set { WriteProperty(() => Status, value); }
        }

        /// <summary>
        /// Zdrojový port
        /// </summary>
        [XmlSaveLink()]
        public PortElement SrcPort
        {
            get { return (PortElement)ReadProperty(() => SrcPort); }
            set
            {
                // Unsubscribes from the port being replaced before it is overwritten; otherwise
                // that port would keep calling into this cable after being disconnected.
                if (SrcPort != null)
                    SrcPort.PropertyChanged -= SrcPort_PropertyChanged;
                WriteProperty(() => SrcPort, value);
                // Reads SrcPort back after the write, so the subscription goes to the stored
                // value, and a null assignment subscribes nothing.
                if (SrcPort != null)
                    SrcPort.PropertyChanged += SrcPort_PropertyChanged;
            }
        }

        private void SrcPort_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void DstPort_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Cílový port
        /// </summary>
        [XmlSaveLink()]
        public PortElement DstPort
        {
            get { return (PortElement)ReadProperty(() => DstPort); }
            set
            {
                // Mirrors the SrcPort setter: detach from the old destination port, store the new
                // one, then attach to it if it is not null.
                if (DstPort != null)
                    DstPort.PropertyChanged -= DstPort_PropertyChanged;
                WriteProperty(() => DstPort, value);
                if (DstPort != null)
                    DstPort.PropertyChanged += DstPort_PropertyChanged;
            }
        }

        /// <summary>
        /// Je možné kabeláž připojit k danému zařízení
        /// </summary>
        /// <param name="pel">Cílový port</param>
        /// <returns>Je možné</returns>
        public bool CanConnectToPort(PortElement pel)
        {
            // A cable with no ports attached accepts any port.
            if ((SrcPort == null) && (DstPort == null))
                return true;
            else if ((SrcPort != null) || (DstPort != null))
            {
                // Checks only one attached port, preferring the source; when both ports are set,
                // only SrcPort is compared, and pel must be non-null here because CanConnect is
                // called on it.
                PortElement other = SrcPort != null ? SrcPort : DstPort;

                // stejné porty nelze připojit k sobě
                if (other == pel)
                    return false;

                // Leaves compatibility to the candidate port, passing the port already on the
                // other end.
                return pel.CanConnect(other);
            }

            return false;
        }

        /// <summary>
        /// Updatuje stav kabáže na základě stavu portu
        /// </summary>
        public void UpdateStatus()
        {
            // Both ports are dereferenced, so SrcPort and DstPort must be non-null. Ignore on one
            // side lets the other side decide, e.g. Ignore+Active gives Active and Ignore+Inactive
            // gives Inactive.
            if((SrcPort.Status == PortStatus.Active) && (DstPort.Status == PortStatus.Active))
            {
                Status = CableStatus.Active;
            }
            else if ((SrcPort.Status == PortStatus.Ignore) && (DstPort.Status == PortStatus.Active))
            {
                Status = CableStatus.Active;
            }
            else if ((SrcPort.Status == PortStatus.Active) && (DstPort.Status == PortStatus.Ignore))
            {
                Status = CableStatus.Active;
            }
            else if ((SrcPort.Status == PortStatus.Inactive) && (DstPort.Status == PortStatus.Inactive))
            {
                Status = CableStatus.Inactive;
            }
             else if ((SrcPort.Status == PortStatus.Ignore) && (DstPort.Status == PortStatus.Inactive))
             {
                Status = CableStatus.Inactive;
            }
            else if ((SrcPort.Status == PortStatus.Inactive) && (DstPort.Status == PortStatus.Ignore))
            {
                Status = CableStatus.Inactive;
            }
            else if ((SrcPort.Status == PortStatus.Unknown) || (DstPort.Status == PortStatus.Unknown))
            {
                Status = CableStatus.Unknown;
            }
            else if ((SrcPort.Status == PortStatus.Timeout) && (DstPort.Status == PortStatus.Inactive))
            {
                Status = CableStatus.Inactive;
            }
            else if ((SrcPort.Status == PortStatus.Inactive) && (DstPort.Status == PortStatus.Timeout))
            {
                Status = CableStatus.Inactive;
            }
            else if ((SrcPort.Status == PortStatus.Timeout) && (DstPort.Status == PortStatus.Timeout))
            {
                Status = CableStatus.Inactive;
            }
            else
            {
                // Reached by every other pair, e.g. Active+Inactive, Ignore+Ignore or
                // Timeout+Active.
                Status = CableStatus.Invalid;
            }
        }
    }
}
