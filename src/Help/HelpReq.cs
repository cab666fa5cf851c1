/*
 * A help request identified by a string key; a null key formats to an empty string.
 */
namespace Rensatix.Help
{
    public class HelpReq
    {
        public HelpReq()
        {
        }

        public HelpReq(string key)
        {
            _key = key;
        }

        private string _key = null;

        public virtual string Key
        {
            get { return string.Format("{0}", _key); }
        }
    }
}
