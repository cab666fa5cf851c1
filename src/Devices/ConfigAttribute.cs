/*
 * Marks a config property with its value type, caption and access mode, all given to the
 * constructor. The public setters let these values be changed afterwards, and null is stored as
 * given.
 */
using System;

namespace Rensatix.Devices
{
	// Value type, caption and access of a config property
	[AttributeUsage(AttributeTargets.Property)]
	public class ConfigAttribute : Attribute
	{
		/// <summary>
		/// Records whether the value can be read, written, or both.
		/// </summary>
		public enum EAccessType { ReadWrite, ReadOnly, WriteOnly }

		private Type valueType;
		private string caption;
		private EAccessType accessType;

		public ConfigAttribute(Type t, string c, EAccessType a)
		{
			ValueType = t;
			Caption = c;
			AccessType = a;
		}

		public Type ValueType
		{
			get { return valueType; }
			set { valueType = value; }
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public EAccessType AccessType
		{
			get { return accessType; }
			set { accessType = value; }
		}
	}
}
