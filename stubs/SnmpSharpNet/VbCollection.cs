// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SnmpSharpNet
{
    public class VbCollection : IEnumerable<Vb>, ICloneable
    {
        private List<Vb> _vbs = new List<Vb>();

        public VbCollection()
        {
        }

        public VbCollection(IEnumerable<Vb> vbs)
        {
            _vbs.AddRange(vbs);
        }

        public int Count { get { return _vbs.Count; } }

        public Vb this[int index] { get { return _vbs[index]; } }

        public void Add(Vb vb)
        {
            _vbs.Add(vb);
        }

        public void Add(string oid)
        {
            _vbs.Add(new Vb(oid));
        }

        public void Add(Oid oid)
        {
            _vbs.Add(new Vb(oid));
        }

        public void Add(Oid oid, AsnType value)
        {
            _vbs.Add(new Vb(oid, value));
        }

        public object Clone()
        {
            VbCollection c = new VbCollection();
            foreach (Vb vb in _vbs)
                c.Add((Vb)vb.Clone());
            return c;
        }

        public IEnumerator<Vb> GetEnumerator()
        {
            return _vbs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _vbs.GetEnumerator();
        }
    }
}
