using System.Linq;

namespace Rensatix.Settings
{
    /// <summary>
    /// Derives from Setting class.
    /// Abstract base class for the settings of a form.
    /// </summary>
    public abstract class FormSetting : Setting
    {
        /// <summary>
        /// Protected, so only derived form settings can call this constructor.
        /// </summary>
        protected FormSetting()
        {

        }
    }
}
