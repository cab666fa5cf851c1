/*
 * SMTP mail settings: an enable flag plus strings for the server host, login name, password,
 * recipients, sender and subject. Every property is stored through the base class's ReadProperty
 * and WriteProperty, keyed by its expression. There are no fields here, and each getter casts the
 * stored object back to bool or string.
 */
namespace Rensatix.Devices
{
    public class SmtpConfig : SmtpBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }


        public string SrvHostName
        {
            get { return (string)ReadProperty(() => SrvHostName); }
            set { WriteProperty(() => SrvHostName, value); }
        }


        public string UserName
        {
            get { return (string)ReadProperty(() => UserName); }
            set { WriteProperty(() => UserName, value); }
        }


        public string Password
        {
            get { return (string)ReadProperty(() => Password); }
            set { WriteProperty(() => Password, value); }
        }


        /// <summary>
        /// MailTo and MailCc are single strings; nothing here splits or checks multiple addresses.
        /// </summary>
        public string MailTo
        {
            get { return (string)ReadProperty(() => MailTo); }
            set { WriteProperty(() => MailTo, value); }
        }


        public string MailCc
        {
            get { return (string)ReadProperty(() => MailCc); }
            set { WriteProperty(() => MailCc, value); }
        }


        public string MailFrom
        {
            get { return (string)ReadProperty(() => MailFrom); }
            set { WriteProperty(() => MailFrom, value); }
        }


        public string MailSubject
        {
            get { return (string)ReadProperty(() => MailSubject); }
            set { WriteProperty(() => MailSubject, value); }
        }
    }
}
