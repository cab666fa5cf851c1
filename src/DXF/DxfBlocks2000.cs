/*
 * Builds the DXF BLOCKS section. The base class yields no lines, while the 2000 variant puts every
 * block's lines between the section opening and the end-of-section lines.
 */
using System.Collections.Generic;

namespace Rensatix.DXF
{
    internal class DxfBlocksBase : IDxfExport
    {
        virtual public string[] GetDxfLines() 
        { string[] ret = new string[0]; return ret; }
    }

    internal class DxfBlocks2000 : DxfBlocksBase
    {
        // Blocks
        public List<DxfBlock2000> List = new List<DxfBlock2000>();
        
        override public string[] GetDxfLines()
        {
            List<string> Lines = new List<string>();

            Lines.AddRange(new DxfGCSection().GetLines());
            Lines.AddRange(new DxfGCBlocks().GetLines());

            // Handles are renumbered from 1 in list order on every export and overwrite earlier
            // values, so three blocks get 1, 2 and 3.
            int handle = 1;
            foreach (DxfBlock2000 b in List)
            {
                b.Handle = handle++;
                Lines.AddRange(b.GetDxfLines());
            }

            Lines.AddRange(new DxfGCEndSec().GetLines());

            return Lines.ToArray();
        }  
    }
}
