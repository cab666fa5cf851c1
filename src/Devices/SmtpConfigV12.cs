/*
 * SMTP server host, user name, password and sender address, each a string held through the base
 * property store.
 */
namespace Rensatix.Devices
{
	public class SmtpConfigV12 : SmtpBaseConfig
	{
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

		public string MailFrom
		{
			get { return (string)ReadProperty(() => MailFrom); }
			set { WriteProperty(() => MailFrom, value); }
		}
	}
}
