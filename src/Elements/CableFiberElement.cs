/*
 * A fiber cable element that relies wholly on CableElement.
 */
namespace Rensatix.Elements
{
	public class CableFiberElement : CableElement
	{
		public CableFiberElement() : base() { }
	}
}
