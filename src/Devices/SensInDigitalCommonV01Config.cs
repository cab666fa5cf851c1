/*
 * Adds an integer Duration to SensBaseConfig and keeps its value in the base property store.
 */
namespace Rensatix.Devices
{
    public class SensInDigitalCommonV01Config : SensBaseConfig
    {
        public int Duration
        {
            get { return (int)ReadProperty(() => Duration); }
            set { WriteProperty(() => Duration, value); }
        }
    }
}
