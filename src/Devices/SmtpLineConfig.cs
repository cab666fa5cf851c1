/*
 * SMTP line group keyed by index, with a hidden plain LineName and a Header stored through
 * ReadProperty/WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// SMTPクライアントのラインのCfgグループ
    /// </summary>
    public class SmtpLineConfig : IndexConfig
    {
        [ValueDoNotDisplay]
        public string LineName { get; set; }

        public string Header { get { return (string)ReadProperty(() => Header); } set { WriteProperty(() => Header, value); } }
    }
}
