/*
 * Represents a DXF header variable entry that reports group code 9, with a value made of a dollar
 * sign followed by the stored variable name.
 */
using Rensatix.Elements;

namespace Rensatix.DXF
{
    class DxfGCHeaderVar : DxfGC
    {
        public string VarName;

        public DxfGCHeaderVar(string vname)
            : base()
        {
            VarName = vname;
        }

        public DxfGCHeaderVar() : this("") {}

        public override int Code { get { return 9; } }
        public override string Value
        {
            get { return string.Format("${0}", VarName); }
        }
    }
}
