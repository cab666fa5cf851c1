/*
 * Consecutive data offsets 0 to 7 for the fields of an SMTP settings record, with Enabled first.
 */
namespace Rensatix.Devices
{
    // PgmSmtpSwitch data offsets
    public enum SmtpSwitch
    {
        Enabled = 0,
        SrvHostName = 1,
        UserName = 2,
        Password = 3,
        MailTo = 4,
        MailCc = 5,
        MailFrom = 6,
        MailSubject = 7
    }
}
