/*
 * Adds a receive timeout and a negation flag to the base output remap settings, both stored
 * through the base's property read and write calls.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class OutputRemapEvaConfig : OutputRemapBaseConfig
    {

        /// <summary>
        /// ReceiveTimeout accepts 0 through 30000 inclusive; no unit is given here.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(30000)]
        public int ReceiveTimeout
        {
            get { return (int)ReadProperty(() => ReceiveTimeout); }
            set { WriteProperty(() => ReceiveTimeout, value); }
        }
        public bool Negation
        {
            get { return (bool)ReadProperty(() => Negation); }
            set { WriteProperty(() => Negation, value); }
        }
    }
}
