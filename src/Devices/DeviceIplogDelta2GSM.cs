/*
 * Device variant that adds nothing to DeviceIplogDelta2: its four constructors and InitConfig only
 * forward to the base class.
 */
namespace Rensatix.Devices
{
  public class DeviceIplogDelta2GSM
    : DeviceIplogDelta2
  {
    public DeviceIplogDelta2GSM()
      : base()
    {
    }

    public DeviceIplogDelta2GSM(int v)
      : base(v)
    {
    }

    public DeviceIplogDelta2GSM(int v, string con)
      : base(v, con)
    {
    }

    public DeviceIplogDelta2GSM(int v, Connection con)
      : base(v, con)
    {
    }
    #region /* InitConfig */

    protected override void InitConfig()
    {
      base.InitConfig();
    }

    #endregion /* InitConfig */
  }
}
