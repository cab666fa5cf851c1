/*
 * A fixed group with code 0 and the value "SECTION".
 */
namespace Rensatix.DXF
{
    class DxfGCSection : DxfGC
    {
        public override int Code { get { return 0; } }
        public override string Value { get { return "SECTION"; } }
    }
}
