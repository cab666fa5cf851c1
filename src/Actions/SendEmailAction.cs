using System.Net;
using System.Net.Mail;
using Rensatix.Events;

namespace Rensatix.Actions
{
    public class SendEmailAction : EventAction
    {
        public SendEmailAction()
        {
            SmtpServer = "";
            SmtpPort = 25;
            FromEmail = "";
            ToEmail = "";
            Subject = "Rensatix";
            Username = "";
            Password = "";
        }

        public override void DoAction(Event e)
        {
            try
            {
                using (SmtpClient client = new SmtpClient(this.SmtpServer, this.SmtpPort))
                {
                    if (!string.IsNullOrEmpty(this.Username))
                        client.Credentials = new NetworkCredential(this.Username, this.Password);
                    client.Send(this.FromEmail, this.ToEmail, this.Subject, e.ToString());
                }
            }
            catch
            {

            }
        }

        public string SmtpServer
        {
            get { return (string)ReadProperty(() => SmtpServer); }
            set { WriteProperty(() => SmtpServer, value); }
        }

        public int SmtpPort
        {
            get { return (int)ReadProperty(() => SmtpPort); }
            set { WriteProperty(() => SmtpPort, value); }
        }

        public string FromEmail
        {
            get { return (string)ReadProperty(() => FromEmail); }
            set { WriteProperty(() => FromEmail, value); }
        }

        public string ToEmail
        {
            get { return (string)ReadProperty(() => ToEmail); }
            set { WriteProperty(() => ToEmail, value); }
        }

        public string Subject
        {
            get { return (string)ReadProperty(() => Subject); }
            set { WriteProperty(() => Subject, value); }
        }

        public string Username
        {
            get { return (string)ReadProperty(() => Username); }
            set { WriteProperty(() => Username, value); }
        }

        public string Password
        {
            get { return (string)ReadProperty(() => Password); }
            set { WriteProperty(() => Password, value); }
        }
    }
}
