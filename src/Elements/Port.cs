/*
 * Port status, SFP module and fiber wavelength enums; PortStatus and PortFiberWavelength each
 * contain two alias members.
 */
using System.Windows.Forms;
using Rensatix.Devices;

namespace Rensatix.Elements
{
    // DATA for SIM CORE
    public enum PortStatus
    {
        Unknown,
        Ignore,
        Active,
        Inactive,
        Timeout,
        /// <summary>
        /// Ok and NoLink share the values of Active and Inactive, so ToString on such a value may
        /// print either name.
        /// </summary>
        Ok = Active,
        NoLink = Inactive
    }

    public enum PortSfpModule
    {
        None,
        Base100FxTx1550,
        Base100FxTx1310,
        Base1000XTx1550,
        Base1000XTx1310,
        Base1000T
    }

    public enum PortFiberWavelength
    {
        Tx1310,
        Tx1550,
        /// <summary>
        /// Plus equals Tx1310 and Minus equals Tx1550, so comparisons treat each pair as identical.
        /// </summary>
        Plus = Tx1310,
        Minus = Tx1550
    }

}
