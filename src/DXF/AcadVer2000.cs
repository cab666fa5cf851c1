/*
 * AutoCAD version codes for DXF output, from R10 up to AutoCAD 2000.
 */
namespace Rensatix.DXF
{
    enum AcadVer2000 { R10, R11, R12, R13, R14, AutoCAD2000 }
}
