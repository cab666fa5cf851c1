// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Collections.Generic;

namespace SnmpSharpNet
{
    public class Oid : AsnType
    {
        private uint[] _data;

        public Oid()
        {
            _asnType = SnmpConstants.SMI_OBJECTID;
            _data = new uint[0];
        }

        public Oid(string value) : this()
        {
            string s = (value ?? "").Trim().Trim('.');
            if (s.Length > 0)
                _data = Array.ConvertAll(s.Split('.'), uint.Parse);
        }

        public Oid(Oid second) : this()
        {
            _data = (uint[])second._data.Clone();
        }

        public int Length { get { return _data.Length; } }

        public uint this[int index] { get { return _data[index]; } }

        /// <summary>
        /// Compares over the length of the given oid, so that a column or scalar oid matches its instances.
        /// </summary>
        public int Compare(Oid oid)
        {
            return Compare(oid, oid.Length);
        }

        /// <summary>
        /// Compares the first count sub-identifiers; an oid that ends first is the smaller.
        /// </summary>
        public int Compare(Oid oid, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (i >= _data.Length || i >= oid._data.Length)
                    return _data.Length == oid._data.Length ? 0 : _data.Length < oid._data.Length ? -1 : 1;
                if (_data[i] != oid._data[i])
                    return _data[i] < oid._data[i] ? -1 : 1;
            }
            return 0;
        }

        public override object Clone()
        {
            return new Oid(this);
        }

        public override string ToString()
        {
            return string.Join(".", _data);
        }

        internal override byte[] EncodeContent()
        {
            List<byte> b = new List<byte>();
            uint first = _data.Length > 0 ? _data[0] * 40 : 0;
            if (_data.Length > 1)
                first += _data[1];
            AddSubId(b, first);
            for (int i = 2; i < _data.Length; i++)
                AddSubId(b, _data[i]);
            return b.ToArray();
        }

        private static void AddSubId(List<byte> b, uint v)
        {
            int shift = 28;
            while (shift > 0 && (v >> shift) == 0)
                shift -= 7;
            for (; shift > 0; shift -= 7)
                b.Add((byte)(0x80 | ((v >> shift) & 0x7F)));
            b.Add((byte)(v & 0x7F));
        }

        internal override void DecodeContent(byte[] data)
        {
            List<uint> l = new List<uint>();
            uint v = 0;
            foreach (byte b in data)
            {
                v = (v << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) != 0)
                    continue;
                if (l.Count == 0)
                {
                    uint a = v < 40 ? 0u : v < 80 ? 1u : 2u;
                    l.Add(a);
                    l.Add(v - 40 * a);
                }
                else
                    l.Add(v);
                v = 0;
            }
            _data = l.ToArray();
        }
    }
}
