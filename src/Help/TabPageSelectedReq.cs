/*
 * A help request for a selected tab page. Its key joins "TABPAGE", the tab and the page with
 * colons.
 */
namespace Rensatix.Help
{
    public class TabPageSelectedReq : HelpReq
    {
        public TabPageSelectedReq(string t, string p)
        {
            Tab = t;
            Page = p;
        }

        public string Tab { get; protected set; }
        public string Page { get; protected set; }

        public override string Key
        {
            // Tab "Main" and Page "Ports" give "TABPAGE:Main:Ports"; the base key is not used.
            get { return string.Format("TABPAGE:{1}:{2}", base.Key, Tab, Page); }
        }
    }
}
