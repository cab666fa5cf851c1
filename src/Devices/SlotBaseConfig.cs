namespace Rensatix.Devices
{
	/// <summary>
	/// The configuration infos for the SLOT
	/// </summary>
	public class SlotBaseConfig :
		IndexConfig
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public SlotBaseConfig()
		{
		}
	}
}
