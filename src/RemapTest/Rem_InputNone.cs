using Rensatix.Elements;

namespace Rensatix.RemapTest
{
    /// <summary>
    /// Coloque aqui os RemapInput que não possuem uma saída correspondente, sómente como entrada.
    /// </summary>
    public class Rem_InputNone : Rem_Input  {
        /// <summary>
        /// Passes 0 to the base and configures no options.
        /// </summary>
        public Rem_InputNone() : base(0) { }
    }
}
