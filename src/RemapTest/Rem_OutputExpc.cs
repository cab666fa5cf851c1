/*
 * An output type that passes 6 to its base and adds no members.
 */
using System.Windows.Forms;


namespace Rensatix.RemapTest
{
    public class Rem_OutputExpc:Rem_Output
    {
        public Rem_OutputExpc():base(6)
        {
        }
    }
}
