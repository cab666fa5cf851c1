/*
 * Carries one device's state through an upgrade. Boot mode, hardware model and whether it can be
 * updated are visible in property grids. Browsable(false) hides the protocol, the firmware file
 * name, both firmware data sets, the password and the SNMP v2 and v3 credentials from those grids,
 * although they stay public.
 */
using Rensatix.Devices;
using System;
using System.ComponentModel;

namespace Rensatix.Forms
{
    // A device found for a firmware upgrade, with the firmware chosen for it and the credentials to reach it.
    public class UpgradeIxnerenDevice : EthernetIxnerenDevice
    {
        public bool InBoot { get; set; }

        public HwModel HwModel { get; set; }

        public bool CanUpdate { get; set; }

        [Browsable(false)]
        public DevProtocol Protocol { get; set; }

        [Browsable(false)]
        public string FirmwareFilename { get; set; }

        [Browsable(false)]
        public Ixneren.DataSet_Firmware FirmwareDataSet { get; set; }

        [Browsable(false)]
        public Ixneren.DataSet_Firmware32 FirmwareDataSet32 { get; set; }

        [Browsable(false)]
        public string Password { get; set; }

        [Browsable(false)]
        public string SnmpV2CommunityRead { get; set; }

        [Browsable(false)]
        public string SnmpV3User { get; set; }

        [Browsable(false)]
        public string SnmpV3Auth { get; set; }

        [Browsable(false)]
        public string SnmpV3Priv { get; set; }
    }
}
