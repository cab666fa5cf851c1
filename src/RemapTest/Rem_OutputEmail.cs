/*
 * Output built with base argument 5, adding nothing else.
 */
namespace Rensatix.RemapTest
{
    public class Rem_OutputEmail : Rem_Output
    {
        public Rem_OutputEmail()
            : base(5)
        {
        }
    }
}
