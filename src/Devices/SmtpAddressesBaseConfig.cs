/*
 * Address table group for the SMTP client. The V12 config takes its index and line name in its
 * constructor and stores MailTo through ReadProperty/WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// SMTPクライアントのアドレステーブルのCfgグループ
    /// </summary>
    public class SmtpAddressesBaseConfig : IndexConfig
    {
        [ValueDoNotDisplay]
        public string LineName { get; set; }
    }

    public class SmtpAddressesConfigV12 : SmtpAddressesBaseConfig
    {
        /// <summary>
        /// Index identifies the table entry; LineName is plain data hidden from display.
        /// </summary>
        public SmtpAddressesConfigV12(int idx, string name)
        {
            Index = idx;
            LineName = name;
        }

        public string MailTo { get { return (string)ReadProperty(() => MailTo); } set { WriteProperty(() => MailTo, value); } }
    }
}
