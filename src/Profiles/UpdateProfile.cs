/*
 * Builds a ProfileDev6097 for the configured product and picks its two port names by product. It
 * then applies VLAN settings to the device before port settings.
 */
using System.Collections.Generic;
using Rensatix.Profiles;
using Rensatix.Devices;

namespace Rensatix.Profiles
{
    public static class UpdateProfile
    {
        public static void DoUpdate(
            DeviceConfigurator dc, Rensatix.Elements.DeviceElement del, List<int> vlanIds)
        {
            ProfileDev6097 profile = new ProfileDev6097();
            // Device2G217E also gets PortIncIdx 7, and any product not listed uses P6 and P7.
            switch (dc.Basic.Product)
            {
                case ProductIxneren.Device2G217E: profile.ps.Add("P10");
                    profile.ps.Add("P11"); profile.PortIncIdx = 7; break;
                case ProductIxneren.Device2GRSE6: profile.ps.Add("P4");
                    profile.ps.Add("P5"); break;
                default: profile.ps.Add("P6");
                    profile.ps.Add("P7"); break;
            }
            profile.VlanDo(dc, del, vlanIds);
            profile.PortDo(dc, del, vlanIds);
        }
    }
}
