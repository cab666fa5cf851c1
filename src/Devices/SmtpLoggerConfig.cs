/*
 * Declares an empty SMTP logger base config and a V12 variant with an Enabled flag and a mail
 * subject string, both kept through ReadProperty and WriteProperty.
 */
namespace Rensatix.Devices {
    using System.Linq.Expressions;

    public class SmtpLoggerBaseConfig : BaseConfig { }
    public class SmtpLoggerConfigV12 : SmtpLoggerBaseConfig {
        public bool Enabled { get { return (bool)ReadProperty(() => Enabled); } set { WriteProperty(() => Enabled, value); } }
        public string MailSubject { get { return (string)ReadProperty(() => MailSubject); } set { WriteProperty(() => MailSubject, value); } }
    }
}
