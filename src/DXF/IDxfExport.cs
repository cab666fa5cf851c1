/*
 * Contract for objects that can render themselves as an array of DXF text lines.
 */
using System;

namespace Rensatix.DXF
{
    interface IDxfExport
    {
        String[] GetDxfLines();
    }
}
