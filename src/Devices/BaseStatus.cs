/*
 * Base for status blocks; read caching is switched off when one is constructed.
 */
namespace Rensatix.Devices
{
    public abstract class BaseStatus : BaseConfig
    {
        public BaseStatus() : base()
        {
            SetReadCache(false);
        }
    }
}
