/*
 * Holds an SFP module's EEPROM contents as a string, with a detection flag. Both values go through
 * the base property store; EeData carries ValueMemo.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class SfpEepromStatus : SfpBaseStatus {
        [ValueMemo]
        public string EeData {
            get { return (string)this.ReadProperty(() => EeData); }
            set { this.WriteProperty(() => EeData, value); }
        }
        public bool Detected {
            get { return (bool)this.ReadProperty(() => Detected); }
            set { this.WriteProperty(() => Detected, value); }
        }
    }
}
