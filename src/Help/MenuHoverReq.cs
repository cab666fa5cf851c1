/*
 * A help request for a hovered menu item. Its key is "MENU:" followed by the item name.
 */
namespace Rensatix.Help
{
    public class MenuHoverReq : HelpReq
    {
        public MenuHoverReq(string menuName) 
        {
            Name = menuName;
        }

        public string Name { get; protected set; }

        public override string Key
        {
            // Only Name goes into the key, so Name "tsmi_Stats" gives "MENU:tsmi_Stats".
            get { return string.Format("MENU:{1}", base.Key, Name); }
        }
    }
}
