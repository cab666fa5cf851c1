namespace Rensatix.RemapTest
{
    /// <summary>
    /// Cloned from Rem_Input.cs.
    /// Remaps a TCP connexion.
    /// </summary>
    public class Rem_InputTCP :
            Rem_Input
    {
        /// <summary>
        /// Adds no entries of its own; everything comes from the base constructor.
        /// </summary>
        public Rem_InputTCP() : base(9)
        {
        }
    }
}
