/*
 * Holds one serial bus port's mode, speed and data bit count, each kept through the base class's
 * ReadProperty and WriteProperty keyed by the property itself.
 */
namespace Rensatix.Devices
{
    internal class BusMiniLan232V26Config : BusBaseConfig
    {
        public BusModeLan232MiniV26 Mode
        {
            get { return (BusModeLan232MiniV26)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }
        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }
        /// <summary>
        /// The declared range is 5 to 9; the setter itself forwards any value unchecked.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(5)]
        [Rensatix.Attributes.ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }
}
