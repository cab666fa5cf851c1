/*
 * Email output that only sets its channel title to ADDRESS.
 */
namespace Rensatix.RemapTest
{
    public class Rem_OutputEmailAddr : Rem_OutputEmail
    {
        public Rem_OutputEmailAddr()
        {
            ChName = "ADDRESS";
        }
    }
}
