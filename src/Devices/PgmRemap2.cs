using System.Collections.Generic;

namespace Rensatix.Devices {
    /// <summary>
    /// Moves one remap row by data offset. A read sends the command byte and the offset, then
    /// copies the reply from byte 1 on into a new RemapRow. A write sends a different command byte
    /// and the offset, then the row bytes.
    /// </summary>
    public class PgmRemap2 : PgmProtocol {
        protected int DataOffset;
        public PgmRemap2(int d) {
            DataOffset = d;
        }
        protected override object ReadObject() {
            var rx = new List<byte>();
            rx.Add(0x7f);
            rx.Add((byte)DataOffset);
            Con.ExchangePacket(rx);
            RemapRow ret = new RemapRow();
            // The copy length comes from RemapRow.RowBytes.Length, so the reply must hold at least
            // that many bytes after byte 0.
            for(int i=0; i<ret.RowBytes.Length; i++) {
                ret.RowBytes[i] = rx[1+i];
            }
            return ret;
        }

        protected override void WriteObject(object o) {
            var tx = new List<byte>();
            tx.Add(0x7e);
            tx.Add((byte)DataOffset);
            var rr = (RemapRow)o;
            for(int i=0; i<rr.RowBytes.Length; i++) {
                tx.Add(rr.RowBytes[i]);
            }
            Con.ExchangePacket(tx);
        }
    }
}
