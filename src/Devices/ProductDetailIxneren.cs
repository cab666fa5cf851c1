/*
 * Decodes a three-byte product detail into four slot fields, one per nibble. The constructor
 * copies bytes ofst to ofst+2, so bb needs at least ofst+3 bytes. Byte 0 is kept, but no property
 * reads it. NewProduct packs four enum values the same way and leaves byte 0 zero.
 */
using System;

namespace Rensatix.Devices
{
    public struct ProductDetailIxneren
    {
        private Int32[] ValProduct;

        public ProductDetailIxneren(Byte[] bb, Int32 ofst)
        {
            ValProduct = new Int32[3];

            for (Int32 i = 0; i < 3; i++)
            {
                ValProduct[i] = bb[ofst + i];
            }
        }

        private ProductBbSlot GetBbSlot(Int32 i)
        {
            return (ProductBbSlot)i;
        }

        private ProductBbSlotIo GetBbSlotIo(Int32 i)
        {
            return (ProductBbSlotIo)i;
        }

        public ProductBbSlot Slot1
        {
            // Slot1 and Slot2 share byte 1, taking its high and low nibble respectively.
            get { return GetBbSlot(ValProduct[1] >> 4); }
        }

        public ProductBbSlot Slot2
        {
            get { return GetBbSlot(ValProduct[1] & 0x0F); }
        }

        public ProductBbSlot Slot3
        {
            get { return GetBbSlot(ValProduct[2] >> 4); }
        }

        public ProductBbSlotIo SlotIo
        {
            get { return GetBbSlotIo(ValProduct[2] & 0x0F); }
        }

        public static ProductDetailIxneren NewProduct(ProductBbSlot s1, ProductBbSlot s2, ProductBbSlot s3, ProductBbSlotIo s4)
        {
            Byte[] b = new Byte[3];

            // Each value is cut to four bits. For example, s1 = 2 and s2 = 3 give 0x23, and s2 =
            // 0x13 would also store 3.
            b[1] = (Byte)((((Int32)s1 << 4) & 0xF0) + ((Int32)s2 & 0x0F));
            b[2] = (Byte)((((Int32)s3 << 4) & 0xF0) + ((Int32)s4 & 0x0F));

            return new ProductDetailIxneren(b, 0);
        }
    }
}
