/*
 * Bus mode or an expander offset. Bus takes ordinal 0, so ExpanderOffsetN has ordinal N+1; for
 * example, ExpanderOffset0 is 1.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
public enum BusExpOffsetMode { Bus, ExpanderOffset0, ExpanderOffset1, ExpanderOffset2, ExpanderOffset3, ExpanderOffset4, ExpanderOffset5, ExpanderOffset6, ExpanderOffset7, ExpanderOffset8, ExpanderOffset9, ExpanderOffset10, ExpanderOffset11, ExpanderOffset12, ExpanderOffset13, ExpanderOffset14, ExpanderOffset15 };
}
