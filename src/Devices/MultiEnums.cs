/*
 * Ordered list of MultiEnum items with value equality, copying and a text form. The Enum[]
 * constructor and Parse name the items 1, 2, 3 in order. Clone goes through the copy constructor,
 * which clones each item. Parse reads the colon-separated text that ToString writes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Rensatix.Devices
{
    public class MultiEnums: ICloneable
    {
        List<MultiEnum> Enums = new List<MultiEnum>();

        /// <summary>
        /// Leaves the list empty; Parse fills it through the Enums field.
        /// </summary>
        protected MultiEnums()
        {

        }
        /// <summary>
        /// Names are 1-based, so a three-element array gives the names 1, 2 and 3. A null element
        /// gives an item whose Value is null.
        /// </summary>
        public MultiEnums(Enum[] ee)
        {
            for (int i = 0; i < ee.Length; i++)
            {
                MultiEnum me = new MultiEnum();
                me.Value = ee[i];
                me.Name = String.Format("{0}", i + 1);
                Enums.Add(me);
            }
        }
        public MultiEnums(MultiEnums mes)
        {
            for (int i = 0; i < mes.Count; i++)
            {
                MultiEnum me = (MultiEnum)mes[i].Clone();
                Enums.Add(me);
            }
        }
        public MultiEnum this[int idx]
        {
            get { return Enums[idx]; }
        }
        public int Count {
            get { return Enums.Count; }
        }
        /// <summary>
        /// Only the Values are compared, position by position, and Names are ignored; Object.Equals
        /// treats two nulls as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is MultiEnums))
                return false;

            MultiEnums mes = (MultiEnums)obj;
            if (mes.Count != this.Count)
                return false;
            for (int i = 0; i < mes.Count; i++)
            {
                if (!Object.Equals(this[i].Value, mes[i].Value))
                {
                    return false;
                }
            }
            return true;
        }
        public object Clone()
        {
            return new MultiEnums(this);
        }
        // items as "Full.Enum.Type.Member", separated by ':' (an empty item = no value)
        public override string ToString()
        {
            // For example, two items where the first is null and the second is Foo.Bar.Baz give
            // ":Foo.Bar.Baz".
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(":");
                }
                if (this[i].Value != null)
                {
                    sb.AppendFormat("{0}.{1}", this[i].Value.GetType().FullName, this[i].Value);
                }
            }
            return sb.ToString();
        }
        public static MultiEnums Parse(string s)
        {
            MultiEnums mes = new MultiEnums();
            // An empty string splits into one empty item, so Parse returns Count 1, not 0.
            string[] sa = s.Split(':');
            for (int i = 0; i < sa.Length; i++)
            {
                MultiEnum me = new MultiEnum();
                me.Name = String.Format("{0}", i + 1);
                // LastIndexOf keeps nested namespaces in the type part. When dot is 0 or less (no
                // dot, or a leading dot), the item keeps a null Value.
                int dot = sa[i].LastIndexOf('.');
                if (dot > 0)
                {
                    // Type.GetType with a name that is not assembly-qualified finds only types in
                    // the calling assembly or the core library; for any other enum, t is null and
                    // Value stays null.
                    Type t = Type.GetType(sa[i].Substring(0, dot));
                    if (t != null && t.IsEnum)
                    {
                        // Enum.Parse throws for a text that is neither a defined member name nor a
                        // number.
                        me.Value = (Enum)Enum.Parse(t, sa[i].Substring(dot + 1));
                    }
                }
                mes.Enums.Add(me);
            }
            return mes;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
