/*
 * Keeps the "Devices" table together with the input and output pin rows that belong to each
 * device. Pin rows refer to a device by its position in Rows (DevIdx), not by its id.
 * AddDeviceInOut creates pin rows for a device already in the table. Remove deletes a device's
 * pins and shifts later indexes down before it removes the device itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rensatix.Elements;
using Rensatix.Devices;

namespace Rensatix.Selrovo
{
    public class SelrovoTable_Devices : SelrovoTable
    {
        public const string m_TabName = "Devices";
        public SelrovoTable_Devices()
        {
            TabName = m_TabName;
        }

        public void AddRow(SelrovoRow_Device r)
        {
            // Ids are parsed as integers. An id of 0 is skipped, and an id that matches an
            // existing row's id is dropped, so rows added here never repeat an id.
            int mid = int.Parse(r.SelrovoId);
            if (mid == 0) return;
            int exists = (from SelrovoRow_Device q in Rows where (int.Parse(q.SelrovoId)) == mid select q).Count();
            if (exists > 0) return;
            Rows.Add(r);
        }

        public void AddDeviceInOut(SelrovoTable_DevInputs tin, SelrovoTable_DevOutputs tout, SelrovoRow_Device d)
        {
            ProductSelrovo p = DeviceSelrovo.GetProduct(d.SelrovoProduct);
            int iinputs = DeviceSelrovo.GetCountInputs(p);
            int ioutputs = DeviceSelrovo.GetCountOutputs(p);
            int idevice = this.Rows.IndexOf(d);
            for (int i = 0; i < iinputs; i++)
            {
                // The loop stops at the first pin index that already has a row. If a device
                // already has pin 0, no new input rows are added for it.
                int exists = (from SelrovoRow_DevInput q in tin.Rows where (q.DevIdx == idevice && q.PinIdx == i) select q).Count();
                if (exists > 0) break;
                SelrovoRow_DevInput di = new SelrovoRow_DevInput();
                di.DevIdx = idevice;
                di.PinIdx = i;
                di.Enabled = false;
                di.Description = "";
                tin.AddRow(di);
            }
            for (int i = 0; i < ioutputs; i++)
            {
                int exists = (from SelrovoRow_DevOutput q in tout.Rows where (q.DevIdx == idevice && q.PinIdx == i) select q).Count();
                if (exists > 0) break;
                SelrovoRow_DevOutput di = new SelrovoRow_DevOutput();
                di.DevIdx = idevice;
                di.PinIdx = i;
                di.Enabled = false;
                di.Description = "";
                tout.AddRow(di);
            }
        }

        public void Remove(SelrovoTable_DevInputs tin, SelrovoTable_DevOutputs tout, SelrovoRow_Device ddel)
        {
            int idx = this.Rows.IndexOf(ddel);
            SelrovoRow_DevInput[] din = (from SelrovoRow_DevInput q in tin.Rows where (q.DevIdx == idx) select q).ToArray<SelrovoRow_DevInput>();
            foreach (SelrovoRow_DevInput d in din) tin.Rows.Remove(d);

            SelrovoRow_DevOutput[] dout = (from SelrovoRow_DevOutput q in tout.Rows where (q.DevIdx == idx) select q).ToArray<SelrovoRow_DevOutput>();
            foreach (SelrovoRow_DevOutput d in dout) tout.Rows.Remove(d);

            // After device 2's pins are deleted, rows for devices 3 and 4 become 2 and 3. These
            // match the positions those devices take once the device row is removed at the end.
            din = (from SelrovoRow_DevInput q in tin.Rows where (q.DevIdx > idx) select q).ToArray<SelrovoRow_DevInput>();
            foreach (SelrovoRow_DevInput d in din) d.DevIdx--;

            dout = (from SelrovoRow_DevOutput q in tout.Rows where (q.DevIdx > idx) select q).ToArray<SelrovoRow_DevOutput>();
            foreach (SelrovoRow_DevOutput d in dout) d.DevIdx--;

            // The device is removed last, so the IndexOf call above can still find its position.
            this.Rows.Remove(ddel);
        }
    }
}
