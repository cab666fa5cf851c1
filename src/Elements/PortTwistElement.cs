/*
 * Copper port with a Poe flag that defaults to false. It connects to any twisted-pair port or to
 * an SFP port holding a Base1000T module, and only while it has no cable yet.
 */
using Rensatix.Attributes;

namespace Rensatix.Elements
{
    /// <summary>
    /// Metalický port (kroucená dvojlinka)
    /// </summary>
    public class PortTwistElement : PortElement
    {
        public PortTwistElement()
        {
            Poe = false;
        }

        /// <summary>
        /// Port napájí připojené zařízení (PoE)
        /// </summary>
        [TranslateDescription("Poe")]
        public bool Poe
        {
            get { return (bool)ReadProperty(() => Poe); }
            set { WriteProperty(() => Poe, value); }
        }

        public override bool CanConnect(PortElement pel)
        {
            // Only this port's cables are counted here; the other port's count is not checked.
            if (GetCableCount() > 0) return false;

            if (pel is PortTwistElement) return true;
            if (pel is PortSfpElement) return (pel as PortSfpElement).Module == PortSfpModule.Base1000T;
            return false;
        }
    }
}
