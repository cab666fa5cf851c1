/*
 * Cable states: Unknown is zero and therefore the default, then Active, Inactive and Invalid.
 */
using System.Windows.Forms;

using Rensatix.Settings;
using ZedGraph;

namespace Rensatix.Elements
{
    // DATA for SIM CORE
    public enum CableStatus
    {
        Unknown,
        Active,
        Inactive,
        Invalid
    }

}
