/*
 * Input type that passes 7 to the Rem_Input base and adds no options.
 */
using Rensatix.Devices;

namespace Rensatix.RemapTest
{
    public class Rem_InputExpc : Rem_Input
    {
        public Rem_InputExpc() : base(7)
        {

            
        }
           
    }

    
}
