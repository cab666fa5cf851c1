/*
 * LLDP TLV that also carries an index and a base interface index as plain properties; equality
 * still compares only subtype and payload.
 */
using System.Xml.Serialization;

namespace Rensatix.Devices
{
	public class PortTlv : LldpTlv
	{

		private int idx;
		private int baseIfIdx;

		public int Idx {
			get {
				return this.idx;
			}set {
				this.idx = value;
			}
		}

		public int bIfIdx {
			get {
				return this.baseIfIdx;
			}set {
				this.baseIfIdx = value;
			}
		}
        public PortTlv()
        {

        }



        /// <summary>
        /// The uint is cast to int, so values above int.MaxValue wrap to negative.
        /// </summary>
        public PortTlv(uint idx)
        {
            Idx = (int)idx;
        }
	}
}
