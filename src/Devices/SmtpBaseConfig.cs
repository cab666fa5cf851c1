/*
 * Empty subclass of BaseConfig for SMTP settings; SmtpConfig derives from it.
 */
namespace Rensatix.Devices
{
    public class SmtpBaseConfig : BaseConfig
    {
    }
}
