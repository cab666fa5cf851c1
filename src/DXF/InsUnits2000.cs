/*
 * Insertion unit choices for DXF output, from unitless up to centimeters.
 */
namespace Rensatix.DXF
{
    enum InsUnits2000 { Unitless, Inches, Feet, Miles, Milimeters, Centimeters }
}
