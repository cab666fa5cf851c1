namespace Rensatix.Elements
{
    /// <summary>
    /// Port, který jen napájí (PoE) a nepřenáší data
    /// </summary>
    public class PortPoeOnlyElement : PortTwistElement
    {
        /// <summary>
        /// Being a PortTwistElement, it passes every copper-port check in CanConnect.
        /// </summary>
        public PortPoeOnlyElement()
            : base()
        {
        }
    }
}
