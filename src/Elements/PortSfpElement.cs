/*
 * SFP port whose Module setting decides what it may be cabled to. A port that already has a cable
 * refuses new connections. Two SFP ports pair by module, a copper module pairs with twisted-pair
 * ports, and an optical module lets the fiber port decide.
 */
using Rensatix.Attributes;

namespace Rensatix.Elements
{
    /// <summary>
    /// Port SFP, druh portu určuje vložený modul
    /// </summary>
    public class PortSfpElement : PortElement
    {
        public PortSfpElement()
        {
            Module = PortSfpModule.None;
        }

        [TranslateDescription("Module")]
        public PortSfpModule Module
        {
            get { return (PortSfpModule)ReadProperty(() => Module); }
            set { WriteProperty(() => Module, value); }
        }

        public override bool CanConnect(PortElement pel)
        {
            if (GetCableCount() > 0) return false;

            // SFP to SFP: copper pairs with copper, and each optical module pairs only with the
            // opposite wavelength of the same speed, e.g. Base100FxTx1310 with Base100FxTx1550.
            // None or any mismatch gives false.
            if (pel is PortSfpElement)
            {
                PortSfpModule m = (pel as PortSfpElement).Module;
                switch (Module)
                {
                    case PortSfpModule.Base1000T:
                        return m == PortSfpModule.Base1000T;
                    case PortSfpModule.Base100FxTx1310:
                        return m == PortSfpModule.Base100FxTx1550;
                    case PortSfpModule.Base100FxTx1550:
                        return m == PortSfpModule.Base100FxTx1310;
                    case PortSfpModule.Base1000XTx1310:
                        return m == PortSfpModule.Base1000XTx1550;
                    case PortSfpModule.Base1000XTx1550:
                        return m == PortSfpModule.Base1000XTx1310;
                }
                return false;
            }

            // Non-SFP peer: no module never connects, a copper module takes twisted-pair ports,
            // and optical modules fall through to the fiber check.
            switch (Module)
            {
                case PortSfpModule.None:
                    return false;
                case PortSfpModule.Base1000T:
                    return pel is PortTwistElement;
            }

            // optický modul: pravidla zná optický port
            if (pel is PortFiberElement)
                return pel.CanConnect(this);

            return false;
        }
    }
}
