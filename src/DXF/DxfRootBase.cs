/*
 * Base for DXF exports: SaveToDxf writes whatever GetDxfLines returns to a file, one array entry
 * per line. The base returns no lines, so a derived class must override GetDxfLines to supply
 * content.
 */
using System;
using Rensatix.Settings;

using System.IO;

namespace Rensatix.DXF
{

    internal class DxfRootBase : IDxfExport
    {
        public void SaveToDxf(String fname)
        {
            // StreamWriter creates the file, or overwrites an existing one.
            TextWriter writer = new StreamWriter(fname);
            String line;
            String[] lines = GetDxfLines();

            for (int i = 0; i < lines.Length; i++)
            {
                line = (String)lines[i];
                writer.WriteLine(line);
            }

            writer.Close();
        }

        public virtual String[] GetDxfLines()
        {
            string[] r = new String[] { };
            return r;
        }
    }
}
