/*
 * A camera table entry with a text label, kept in the base property store like the other config
 * values.
 */
namespace Rensatix.Devices
{
    public class CameraTextTableConfig : CameraTableBaseConfig
    {
        public CameraTextTableConfig()
            : base()
        {
        }

        public string Label
        {
            get { return (string)ReadProperty(() => Label); }
            set { WriteProperty(() => Label, value); }
        }
    }
}
