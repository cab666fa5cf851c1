/*
 * Declares table-row configuration classes whose properties store their values through the base
 * ReadProperty and WriteProperty. Attributes on each property attach a combo parser type, a
 * minimum and maximum, and hex display to the UI-facing values. The event and action rows have the
 * same shape but name input and output parser types.
 */
using System;
using System.Linq.Expressions;
using Rensatix.Attributes;
using Rensatix.Controls;

namespace Rensatix.Devices
{
  public class TamperTableConfig
    : TrapTableBaseConfig
  {
    public Boolean Enabled 
    {
      get { return (Boolean)base.ReadProperty( ()=>Enabled ); }
      set { base.WriteProperty(() => Enabled, value); }
    }
  }
  public class SelrovoEventTableConfig
    : SelrovoTableBaseConfig
  {
    /// <summary>
    /// Accepts any non-negative Int32 and is flagged for hexadecimal display.
    /// </summary>
    [ValueCombo(ComboParserType.DeviceId)]
    [ValueMinValue(0)]
    [ValueMaxValue(Int32.MaxValue)]
    [ValueShowHex]
    public Int32 IdDev
    {
      get { return (Int32)base.ReadProperty(() => IdDev); }
      set { base.WriteProperty(() => IdDev, value); }
    }
    [ValueCombo(ComboParserType.RegisterIn)]
    [ValueMinValue(0)]
    [ValueMaxValue(UInt16.MaxValue)]
    public Int32 Reg
    {
      get { return (Int32)base.ReadProperty(() => Reg); }
      set { base.WriteProperty(() => Reg, value); }
    }
    [ValueCombo(ComboParserType.BitIn)]
    [ValueMinValue(0)]
    [ValueMaxValue(32)]
    public Int32 Bit
    {
      get { return (Int32)base.ReadProperty(() => Bit); }
      set { base.WriteProperty(() => Bit, value); }
    }
  }
  public class SelrovoActionTableConfig
    : SelrovoTableBaseConfig
  {
    [ValueCombo(ComboParserType.DeviceId)]
    [ValueMinValue(0)]
    [ValueMaxValue(Int32.MaxValue)]
    [ValueShowHex]
    public Int32 IdDev
    {
      get { return (Int32)base.ReadProperty(() => IdDev); }
      set { base.WriteProperty(() => IdDev, value); }
    }
    [ValueCombo(ComboParserType.RegisterOut)]
    [ValueMinValue(0)]
    [ValueMaxValue(UInt16.MaxValue)]
    public Int32 Reg
    {
      get { return (Int32)base.ReadProperty(() => Reg); }
      set { base.WriteProperty(() => Reg, value); }
    }
    [ValueCombo(ComboParserType.BitOut)]
    [ValueMinValue(0)]
    [ValueMaxValue(32)]
    public Int32 Bit
    {
      get { return (Int32)base.ReadProperty(() => Bit); }
      set { base.WriteProperty(() => Bit, value); }
    }
  }
  public class SelrovoEventV01Config
    : SelrovoTableBaseConfig
  {
    /// <summary>
    /// Holds a whole SelrovoEventRow value rather than separate id, register and bit fields.
    /// </summary>
    public SelrovoEventRow Event
    {
      get { return (SelrovoEventRow)base.ReadProperty(() => Event); }
      set { base.WriteProperty(() => Event, value); }
    }
  }
}
