/*
 * Group-code pair with code 2 and value BLOCKS, which names the section in DXF.
 */
namespace Rensatix.DXF
{
    internal class DxfGCBlocks : DxfGC
    {
        public override int Code { get { return 2; } }
        public override string Value { get{ return "BLOCKS"; } }
    }
}
