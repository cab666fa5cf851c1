/*
 * Collects dynamic MAC table entries from up to four device slots, scanning only the slots that
 * the ProductDetailIxneren reports as fitted. For each fitted slot it creates PgmDynamicMacBb
 * readers with a rising entry index and reads them over this protocol's connection. A slot's scan
 * stops at the first entry whose Age is 0. Valid entries from all slots go into one list, returned
 * as an array. The port index table and name table passed to each reader start as eight ports and
 * are replaced for certain slot types. Because they are never reset, a replacement carries into
 * the slots scanned after it.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmDynamicMacListBb : PgmProtocol
    {
        /// <summary>
        /// Fitted slot types read from here decide which slots are scanned and which port tables
        /// they use.
        /// </summary>
        private ProductDetailIxneren Detail;
        private string[] PortNames;

        public PgmDynamicMacListBb(ProductDetailIxneren d,
            string[] pname)
        {
            Detail = d;
            PortNames = pname;
        }

        protected override object ReadObject()
        {
            List<byte> packet = new List<byte>();
            List<DynamicMacBbStatus> list = new List<DynamicMacBbStatus>();

            // Default tables for an eight-port slot. PC and PN are shared by all four scans below.
            // For example, if Slot1 is Slot2G228 and Slot2 is some other type, Slot2 is still read
            // with the eleven-entry P0..R0 tables.
            int[] PC = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
            string[] PN = new string[] 
                { "P0", "P1", "P2", "P3", "P4", "P5", "P6", "P7"}; 

            if (Detail.Slot1 != ProductBbSlot.None)
            {
                if (Detail.Slot1 == ProductBbSlot.Slot2G228)
                {
                    PC = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
                    PN = new string[] 
                        { "P0", "P1", "P2", "P3", "P4", "P5", "P6", "P7"
                            , "G1", "G2", "R0" }; 
                }

                // The entry index starts at 0, so each slot makes at most 8196 reads. Entries
                // after the first zero-age one are never requested.
                for (int iterations = 0; iterations < 8196; iterations++)
                {
                    // The first argument is the slot number given to the reader: 0 here, then 1, 2
                    // and 3 for the later blocks.
                    PgmDynamicMacBb PPv2_0 = new PgmDynamicMacBb(
                                        0, iterations, PC, PN);
                    DynamicMacBbStatus dynamicmacStatus =
                        (DynamicMacBbStatus)PPv2_0.Read(this.Con);

                    if (dynamicmacStatus.Age == 0)  // Age = 0 입니다. 즉. 유효하지 않은 정보입니다.
                    {
                        break;
                    }
                    else
                    {
                        list.Add(dynamicmacStatus);
                    }
                }
            }

            // Slot2 of type Slot2G228 replaces both tables with its own names, P9..P16 plus G3, G4
            // and R0.
            if (Detail.Slot2 != ProductBbSlot.None)
            {
                if (Detail.Slot2 == ProductBbSlot.Slot2G228)
                {
                    PC = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
                    PN = new string[] 
                        { "P9", "P10", "P11", "P12", "P13", "P14", "P15", "P16"
                            , "G3", "G4", "R0" }; 
                }

                for (int iterations = 0; iterations < 8196; iterations++)
                {
                    PgmDynamicMacBb PPv2_0 = new PgmDynamicMacBb(
                                        1, iterations, PC, PN);
                    DynamicMacBbStatus dynamicmacStatus =
                        (DynamicMacBbStatus)PPv2_0.Read(this.Con);

                    if (dynamicmacStatus.Age == 0)  // Age = 0 입니다. 즉. 유효하지 않은 정보입니다.
                    {
                        break;
                    }
                    else
                    {
                        list.Add(dynamicmacStatus);
                    }
                }
            }



            // Slot3 has no override of its own and reuses whichever PC and PN the earlier blocks
            // left in place.
            if (Detail.Slot3 != ProductBbSlot.None)
            {
                for (int iterations = 0; iterations < 8196; iterations++)
                {
                    PgmDynamicMacBb PPv2_0 = new PgmDynamicMacBb(
                                        2, iterations, PC, PN);
                    DynamicMacBbStatus dynamicmacStatus =
                        (DynamicMacBbStatus)PPv2_0.Read(this.Con);

                    if (dynamicmacStatus.Age == 0)  // Age = 0 입니다. 즉. 유효하지 않은 정보입니다.
                    {
                        break;
                    }
                    else
                    {
                        list.Add(dynamicmacStatus);
                    }
                }
            }


            // The IO slot is read as slot number 3. A Slot2G210 module switches to five ports
            // named G4, G5, G6, U0 and U1.
            if (Detail.SlotIo != ProductBbSlotIo.None)
            {
                if (Detail.SlotIo == ProductBbSlotIo.Slot2G210)
                {
                    PC = new int[] { 0, 1, 2, 3, 4 };
                    PN = new string[] 
                        { "G4", "G5", "G6", "U0", "U1" }; 
                }

                for (int iterations = 0; iterations < 8196; iterations++)
                {
                    PgmDynamicMacBb PPv2_0 = new PgmDynamicMacBb(
                                        3, iterations, PC, PN);
                    DynamicMacBbStatus dynamicmacStatus =
                        (DynamicMacBbStatus)PPv2_0.Read(this.Con);

                    if (dynamicmacStatus.Age == 0)  // Age = 0 입니다. 즉. 유효하지 않은 정보입니다.
                    {
                        break;
                    }
                    else
                    {
                        list.Add(dynamicmacStatus);
                    }
                }
            }

            // The result is in scan order, Slot1 first. It is an empty array when no slot is
            // fitted or when every first entry has Age 0.
            return list.ToArray();
        }
    }
}
