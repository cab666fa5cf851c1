/*
 * Expander with an active flag and six input and six output pins, all created in the constructor.
 * Inputs and Outputs have no setters, so callers change the pins themselves rather than replacing
 * the collections.
 */
namespace LAN_IO
{
    public class ExpanderItem
    {
        private bool _Active;
        private PinCollection _Inputs = new PinCollection();
        private PinCollection _Outputs = new PinCollection();

        public ExpanderItem()
        {
            for (int i = 0; i < 6; i++)
            {
                _Inputs.Add(new PinItem());
                _Outputs.Add(new PinItem());
            }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; }
        }

        public PinCollection Inputs
        {
            get { return _Inputs; }
        }

        public PinCollection Outputs
        {
            get { return _Outputs; }
        }
    }
}
