using System;

namespace Rensatix.Tests
{
    /// <summary>
    /// The device tests (trait Category=Lab) talk to stand-ins through the program's own broadcast discovery:
    /// they run only inside the lab of stubs/lab/lab.sh, which sets RENSATIX_LAB (tests/run.sh starts them there).
    /// </summary>
    static class Lab
    {
        /// <summary>
        /// Called from each lab class's constructor, and xUnit builds a new instance per test, so
        /// every device test stops at once when RENSATIX_LAB is unset.
        /// </summary>
        public static void Require()
        {
            if (Environment.GetEnvironmentVariable("RENSATIX_LAB") == null)
                throw new InvalidOperationException("device tests run only in the lab: tests/run.sh");
        }
    }
}
