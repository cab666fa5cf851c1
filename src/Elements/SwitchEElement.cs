namespace Rensatix.Elements
{
    /// <summary>
    /// Switch řady E: navíc sběrnice RS485, vstupy/výstup, USB, napájení 48VDC
    /// </summary>
    public abstract class SwitchEElement : SwitchElement
    {
        public SwitchEElement()
        {
        }

        public override bool CanRestart
        {
            get { return true; }
        }

        /// <summary>
        /// Porty switche a port sběrnice RS485
        /// </summary>
        protected override void CreatePorts()
        {
            // Switch ports first, so the RS485 port follows all of them.
            base.CreatePorts();

            // 2G-0.1.8.E nemá sběrnici, 2G-2.1.0.EBT ji nepoužívá
            if (this is Switch2G018EElement || this is Switch2G210EBTElement)
                return;

            // Skipped above for both excluded types and for any of their subclasses.
            PortElement p485 = new PortRs485Element();
            p485.Name = "RS485";
            Ports.Add(p485);
        }
    }
}
