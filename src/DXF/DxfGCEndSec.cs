namespace Rensatix.DXF
{
    /// <summary>
    /// Group code 0 with value ENDSEC, which closes a DXF section.
    /// </summary>
    class DxfGCEndSec : DxfGC
    {
        public override int Code
        {
            get { return 0; }
        }

        public override string Value
        {
            get { return "ENDSEC"; }
        }
 
        public DxfGCEndSec()
        {

        }
    }
}
