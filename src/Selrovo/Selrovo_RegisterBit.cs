/*
 * Describes a named bit in a 16-bit register, with a combined Value for combo box binding. The
 * array subtype stands for Count bits in a row. Its name holds a "{0}" placeholder that the row
 * control fills with a number. XmlInclude lets XML serialization handle the subtype where the base
 * type is declared.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Rensatix.Selrovo
{
    [XmlInclude(typeof(Selrovo_RegisterBitArray))]
    public class Selrovo_RegisterBit
    {
        public Selrovo_RegisterBit()
        {
        }

        public Selrovo_RegisterBit(UInt16 register, byte bit, String name)
        {
            Register = register;
            Bit = bit;
            Name = name;
        }

        public UInt16 Register { get; set; }

        public byte Bit { get; set; }

        public String Name { get; set; }

        public String Text { get { return Name; } }
        /// <summary>
        /// The register goes in the upper 16 bits and the bit number in the lower ones. Register 2
        /// and bit 5 give 131072 + 5 = 131077.
        /// </summary>
        public UInt32 Value { get { return ((UInt32)Register << 16) + Bit; } }
    }

    public class Selrovo_RegisterBitArray : Selrovo_RegisterBit
    {
        public Selrovo_RegisterBitArray()
        {
        }

        public Selrovo_RegisterBitArray(UInt16 register, byte first_bit, byte count, String name_prefix, String name_postfix)
            : base(register, first_bit, String.Concat(name_prefix, "{0}", name_postfix))
        {
            Count = count;
        }

        public byte Count { get; set; }
    }
}
