/*
 * Empty, index-keyed base type that StaticMacList matches to find static MAC entries.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class StaticMacBaseConfig : IndexConfig
    {

    }
}
