/*
 * Output type that passes 0 to Rem_Output and adds no options.
 */
using Rensatix.Devices;

namespace Rensatix.RemapTest
{
    public class Rem_OutputNone: Rem_Output
    {
        public Rem_OutputNone() : base(0)
        { }

    }
}
