/*
 * A fiber port with a receive wavelength and a transmit wavelength, both starting at 1000 and set
 * to the pair 1310/1550 by SetWavelength. CanConnect lets a port without cables connect to a port
 * of the very same type whose receive wavelength equals this port's transmit wavelength. It also
 * lets such a port connect to an SFP port whose module fits this port's subtype and receive
 * wavelength.
 */
using System.Linq.Expressions;
using System;
using Rensatix.Attributes;

namespace Rensatix.Elements
{
    public class PortFiberElement : PortElement
    {
        public PortFiberElement()
        {
            // Both wavelengths start at 1000, which matches neither value that SetWavelength uses.
            WavelengthRx = 1000;
            WavelengthTx = 1000;
        }

        /// <summary>
        /// Sets a crossed pair, so a Tx1310 port and a Tx1550 port suit each other. Other enum
        /// values change nothing.
        /// </summary>
        public void SetWavelength(PortFiberWavelength w)
        {
            switch (w)
            {
                case PortFiberWavelength.Tx1310:
                    WavelengthRx = 1550; WavelengthTx = 1310;
                    break;
                case PortFiberWavelength.Tx1550:
                    WavelengthRx = 1310; WavelengthTx = 1550;
                    break;
            }
        }

        public int WavelengthRx
        {
            get { return (int)ReadProperty(() => WavelengthRx); }
            set { WriteProperty(() => WavelengthRx, value); }
        }

        public int WavelengthTx
        {
            get { return (int)ReadProperty(() => WavelengthTx); }
            set { WriteProperty(() => WavelengthTx, value); }
        }

        public override bool CanConnect(PortElement pel)
        {
            // A port that already has any cable accepts no further connection.
            if (GetCableCount() > 0) return false;

            // This is an exact type match, so a Port1000XElement and a plain PortFiberElement
            // don't take this branch.
            if (pel.GetType().Equals(GetType()))
            {
                PortFiberElement p = (PortFiberElement)pel;
                if (p.WavelengthRx == this.WavelengthTx && p.WavelengthRx == this.WavelengthTx)
                {
                    return true;
                }
            }
            else if (pel.GetType().Equals(typeof(PortSfpElement)))
            {
                PortSfpElement p = (PortSfpElement)pel;
                switch (p.Module)
                {
                    // The module must fit this port's exact subtype, and this port's receive
                    // wavelength must equal the number in the module name. E.g. Base1000XTx1310
                    // connects to a Port1000XElement set with Tx1550, whose receive wavelength is
                    // 1310.
                    case PortSfpModule.Base1000XTx1310:
                        if (!this.GetType().Equals(typeof(Port1000XElement))) return false;
                        if (WavelengthRx == 1310) return true;
                        break;
                    case PortSfpModule.Base1000XTx1550:
                        if (!this.GetType().Equals(typeof(Port1000XElement))) return false;
                        if (WavelengthRx == 1550) return true;
                        break;
                    case PortSfpModule.Base100FxTx1310:
                        if (!this.GetType().Equals(typeof(Port100FxElement))) return false;
                        if (WavelengthRx == 1310) return true;
                        break;
                    case PortSfpModule.Base100FxTx1550:
                        if (!this.GetType().Equals(typeof(Port100FxElement))) return false;
                        if (WavelengthRx == 1550) return true;
                        break;
                }
            }

            // Other peer types and modules that don't match fall through to false.
            return false;
        }
    }

    /// <summary>
    /// Adds no members; CanConnect checks for this exact type when the peer has a 1000X SFP module.
    /// </summary>
    public class Port1000XElement : PortFiberElement
    {
        public Port1000XElement()
        {
        }
    }
}
