/*
 * Trap table group keyed by index, carrying a hidden plain TrapName.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// トラップテーブルのCfgグループ
    /// </summary>
    public class TrapTableBaseConfig : IndexConfig
    {
        [ValueDoNotDisplay]
        public string TrapName { get; set; }
    }
}
