namespace Rensatix.Devices
{
	/// <summary>
	/// The configuration infos for the CM
	/// </summary>
	public class CmBaseConfig :
		IndexConfig
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public CmBaseConfig()
		{
		}
	}
}
