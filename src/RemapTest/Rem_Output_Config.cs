/*
 * Pairs an output with the number of numbered channels Rem_Device adds when the output has none.
 */
namespace Rensatix.RemapTest
{
    public class Rem_Output_Config
    {
        public Rem_Output RemOutput;
        public int Count;

        public Rem_Output_Config(Rem_Output ro, int count)
        {
            RemOutput = ro;
            Count = count;
        }
    }
}
