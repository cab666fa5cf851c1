/*
 * Builds a whole DXF 2000 file as lines: the header, blocks and entities sections in that order,
 * then the 0/EOF pair that ends the file.
 */
namespace Rensatix.DXF 
{
    using System.Collections.Generic;
    using System.Linq;

    class DxfRoot2000 : DxfRootBase
    {
        public DxfHeader2000 Header = new DxfHeader2000();
        public DxfBlocks2000 Blocks = new DxfBlocks2000();
        public DxfEntities2000 Entities = new DxfEntities2000();

        /// <summary>
        /// The EOF pair must be added after every section.
        /// </summary>
        public override string[] GetDxfLines()
        {
            var lines = new List<string>();

            lines.AddRange(Header.GetDxfLines());
            lines.AddRange(Blocks.GetDxfLines());
            lines.AddRange(Entities.GetDxfLines());

            // EOF directive
            lines.AddRange(new DxfGCUni(0, "EOF").GetLines());

            return lines.ToArray();
        }
    }
}
