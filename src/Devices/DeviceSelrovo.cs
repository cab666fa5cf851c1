/*
 * Static lookup tables for a family of product variants. They give each variant's input and output
 * counts, and a name, register and bit for any given input or output index. GetProduct maps a text
 * containing a variant tag to its enum value, and GetProductString maps it back. The mapping
 * round-trips for the five known variants. Unknown variants yield zero counts, null descriptors or
 * an exception, depending on the method.
 */
using System;
using System.Linq;

namespace Rensatix.Devices
{
  public class DeviceSelrovo
  {
    #region /* Constructors */

    public DeviceSelrovo()
    {
    }

    #endregion /* Constructors */
    /// <summary>
    /// Returns 0 for Unknown or any unlisted value.
    /// </summary>
    public static Int32 GetCountInputs(ProductSelrovo p)
    {
      switch (p)
      { 
        case ProductSelrovo.ZaltanorT1:
          return 2;
        case ProductSelrovo.ZaltanorTH1:
          return 2;
        case ProductSelrovo.ZaltanorH2O:
          return 4;
        case ProductSelrovo.ZaltanorD6:
          return 6;
        case ProductSelrovo.ZaltanorD16:
          return 16;
        default:
          return 0;
      }
    }
    /// <summary>
    /// Returns null for variants not listed. Indexes past the named range still return a
    /// descriptor: for T1 and TH1 it has register 0 and bit 0, and for H2O it has a generated name.
    /// </summary>
    public static DeviceSelrovo_NameRegBit GetInputs(ProductSelrovo p, Int32 idx)
    {
      switch (p)
      {
        case ProductSelrovo.ZaltanorT1:
        case ProductSelrovo.ZaltanorTH1:

          switch (idx)
          { 
            case 0:
              // T1 and TH1 share register 0x4106, with the high limit on bit 1 and the low limit
              // on bit 4.
              return new DeviceSelrovo_NameRegBit("High limit", 0x4106, 1);
            case 1:
              return new DeviceSelrovo_NameRegBit("Low limit", 0x4106, 4);
            default:
              return new DeviceSelrovo_NameRegBit(string.Format("T(H)1 {0}", idx + 1), 0, 0);
          }

        case ProductSelrovo.ZaltanorH2O:
          {
            string name;
            switch (idx)
            {
              case 0:
                name = "Dry";
                break;
              case 1:
                name = "Moist";
                break;
              case 2:
                name = "Wet";
                break;
              case 3:
                name = "Cable fault";
                break;
              default:
                name = string.Format("H2O {0}", idx + 1);
                break;

            }
            // Bits are numbered from 1, so index 0 ("Dry") is bit 1 and index 3 is bit 4.
            return new DeviceSelrovo_NameRegBit(name, 0x3103, idx + 1);
          }
        case ProductSelrovo.ZaltanorD6:
        case ProductSelrovo.ZaltanorD16:
          // Index 5 becomes "IN6" on register 0x2101, bit 6.
          return new DeviceSelrovo_NameRegBit(String.Format("IN{0}", idx + 1), 0x2101, idx + 1);
        default:
          return null;
      }   
    }
    public static Int32 GetCountOutputs(ProductSelrovo p)
    {
      switch (p)
      {
        case ProductSelrovo.ZaltanorT1:
          return 0;
        case ProductSelrovo.ZaltanorTH1:
          return 0;
        case ProductSelrovo.ZaltanorH2O:
          return 1;
        case ProductSelrovo.ZaltanorD6:
          return 6;
        case ProductSelrovo.ZaltanorD16:
          return 8;
        default:
          return 0;
      }
    }
    /// <summary>
    /// Every variant that has outputs uses register 0x1002, with bit idx + 1. T1, TH1 and unknown
    /// variants return null.
    /// </summary>
    public static DeviceSelrovo_NameRegBit GetOutputs(ProductSelrovo p, Int32 idx)
    {
      switch (p)
      {
        case ProductSelrovo.ZaltanorT1:
        case ProductSelrovo.ZaltanorTH1:
          return null;
        case ProductSelrovo.ZaltanorH2O:
        case ProductSelrovo.ZaltanorD6:
        case ProductSelrovo.ZaltanorD16:
          return new DeviceSelrovo_NameRegBit(String.Format("OUT{0}", idx + 1), 0x1002, idx + 1);
        default:
          return null;
      }
    }
    public static ProductSelrovo GetProduct(string p)
    {
      // Tests are substring matches in this order, so any text containing "T1" is taken as T1. A
      // null p throws NullReferenceException.
      if (p.Contains("T1"))
        return ProductSelrovo.ZaltanorT1;
      else if (p.Contains("TH1"))
        return ProductSelrovo.ZaltanorTH1;
      else if (p.Contains("H2O"))
        return ProductSelrovo.ZaltanorH2O;
      else if (p.Contains("D6"))
        return ProductSelrovo.ZaltanorD6;
      else if (p.Contains("D16"))
        return ProductSelrovo.ZaltanorD16;         
      else
        return ProductSelrovo.Unknown;
    }
    /// <summary>
    /// Inverse of GetProduct for the five known variants. Unknown and other values throw an
    /// Exception with the message "BAD PRODUCT".
    /// </summary>
    public static string GetProductString(ProductSelrovo p)
    {
      switch (p)
      {
        case ProductSelrovo.ZaltanorT1:
          return "T1";
        case ProductSelrovo.ZaltanorTH1:
          return "TH1";
        case ProductSelrovo.ZaltanorH2O:
          return "H2O";
        case ProductSelrovo.ZaltanorD6:
          return "D6";
        case ProductSelrovo.ZaltanorD16:
          return "D16";
        default:
          throw new Exception("BAD PRODUCT");
      }
    }
    public static void GetProducts()
    {
      
    }

  }
  /// <summary>
  /// Immutable holder for a display name, a register number and a bit number; all three are set
  /// only by the constructor.
  /// </summary>
  public class DeviceSelrovo_NameRegBit
  {
    // Atributes

    public string Name { get; private set; }
    public Int32 Reg { get; private set; }
    public Int32 Bit { get; private set; }

    #region /* Constructors */

    public DeviceSelrovo_NameRegBit(string name, Int32 reg, Int32 bit)
    {
      Name = name;
      Reg = reg;
      Bit = bit;
    }

    #endregion /* Constructors */

  }
}
