
/*
 * Exposes a single action row on a table config, stored in the inherited property store.
 */
namespace Rensatix.Devices
{
    public class SelrovoActionV01Config : SelrovoTableBaseConfig
    {
        public SelrovoActionRow Action
        {
            get { return (SelrovoActionRow)ReadProperty(() => Action); }
            set { WriteProperty(() => Action, value); }
        }
    }
}
