using System;

namespace Rensatix.Devices
{
	// Caption of a config class (the tab it is shown on)
	[AttributeUsage(AttributeTargets.Class)]
	public class ConfigHostAttribute : Attribute
	{
		private string caption;

		public ConfigHostAttribute(string c)
		{
			Caption = c;
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}
	}
}
