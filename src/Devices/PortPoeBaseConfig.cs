namespace Rensatix.Devices
{
	/// <summary>
	/// The configuration infos for the PortPoE
	/// </summary>
	public class PortPoeBaseConfig :
		PortBaseConfig
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public PortPoeBaseConfig()
		{
		}
	
	}
}
