/*
 * Cable variant that adds nothing to its base cable.
 */
namespace Rensatix.Elements
{
    public class CableTwistElement : CableElement
    {
        public CableTwistElement()
            : base()
        {

        }
    }
}
