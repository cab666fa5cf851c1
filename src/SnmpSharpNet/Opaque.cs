using System;

namespace SnmpSharpNet
{
	/// <summary>
	/// Special object use to represent Application Types and there is currently no
	/// other way to handle it.
	/// Opaque object. You can set Value property using OctetString or string.
	/// </summary>
	[Serializable]
	public class Opaque : OctetString, ICloneable
	{
		/// <summary>
		/// Opaque default constructor
		/// </summary>
		public Opaque() : base() { _asnType = SnmpConstants.SMI_OPAQUE; }

		/// <summary>
		/// Create a cloned copy of the opaque value.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// The copy constructor keeps the result an Opaque rather than a plain OctetString, so
			// the SMI_OPAQUE tag survives cloning.
			return new Opaque (this);
		}

		/// <summary>
		/// Opaque data copy constructor
		/// </summary>
		/// <param name="data">Initialize using byte array</param>
		public Opaque(byte[] data) : base(data) { _asnType = SnmpConstants.SMI_OPAQUE; }

		/// <summary>
		/// Opaque copy constructor.
		/// </summary>
		/// <param name="second">Data to be copied. Value is either OctetString or string.</param>
		public Opaque(Opaque second) : base(second) { _asnType = SnmpConstants.SMI_OPAQUE; }

		/// <summary>
		/// Opaque constructor.
		/// </summary>
		/// <param name="second">Octet string to be copied.</param>
		public Opaque(OctetString second) : base(second) { _asnType = SnmpConstants.SMI_OPAQUE; }

		/// <summary>
		/// Opaque constructor.
		/// </summary>
		/// <param name="value"> initiale string value for opaque</param>
		public Opaque(string value) : base(value) { _asnType = SnmpConstants.SMI_OPAQUE; }
	}
}
