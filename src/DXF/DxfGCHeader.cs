/*
 * A fixed group code whose code is always 2 and whose value is always "HEADER".
 */
namespace Rensatix.DXF
{
    class DxfGCHeader : DxfGC
    {
        public override int Code
        {
            get
            {
                return 2;
            }
        }

        public override string Value
        {
            get
            {
                return "HEADER";
            }
        }

    }
}
