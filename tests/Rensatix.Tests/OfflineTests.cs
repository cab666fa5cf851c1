/*
 * Tests the offline configuration path, needing no devices. ConfigOffline stores the default
 * configuration for an element's product and version on the element and loads it into a
 * configurator built on a virtual device. OpenForm gives that configurator to DeviceConfigForm in
 * offline mode, and LookThrough shows every tab and formats every grid cell, so a failing page
 * throws. The tests check round trips through the project file and a configuration file, defaults
 * for every palette product, configs that depend on the version, and port profiles put into the
 * VLAN configuration.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Profiles;
using Rensatix.Resources;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    public class OfflineTests
    {
        /// <summary>
        /// xUnit creates an instance for each test, so the culture is set again on the thread about
        /// to run it.
        /// </summary>
        public OfflineTests()
        {
            // as Program.Main: the help the config form shows is read for the UI language
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
        }

        // Configure > Download default, then Config offline, as WorkspaceControl does them
        static DeviceConfigurator ConfigOffline(IxnerenElement dev)
        {
            // Overwrites DeviceConfig on every call, so a second call resets the element to
            // defaults: c2 starts with an empty description, and c3 starts from defaults before
            // Load.
            dev.DeviceConfig = DeviceConfigurator.GetSmlFromRes(DeviceConfig.GetConfig(dev.DeviceProduct, dev.Version));
            DeviceConfigurator c = new DeviceConfigurator(DeviceIxneren.GetVirtualDevice(dev.DeviceProduct, dev.Version));
            c.CopyFromSml(dev.DeviceConfig);
            // Marks the loaded values as the baseline; the test below expects IsChanged to be
            // false after looking through the form.
            c.SaveAsDefault();
            return c;
        }

        static DeviceConfigForm OpenForm(IxnerenElement dev, Project project, DeviceConfigurator c)
        {
            // SmlUpdate is whatever OK stored on the element before, so the reopened element
            // carries its update back into the form.
            return new DeviceConfigForm { IsOffline = true, Project = project, Element = dev, DevConf = c, SmlUpdate = dev.DeviceUpdate };
        }

        // every tab page selected, every table cell formatted, as a user looking through the form
        static void LookThrough(DeviceConfigForm form)
        {
            // Show creates the window, so the selected tab pages build and bind their controls.
            form.Show();
            // ToList takes a snapshot, since selecting tab pages can change the controls being
            // walked.
            foreach (TabControl tc in Descendants(form).OfType<TabControl>().ToList())
                foreach (TabPage tp in tc.TabPages)
                    tc.SelectedTab = tp;
            // Reading FormattedValue runs the cell's formatting, so a value the grid cannot format
            // fails the test.
            foreach (DataGridView g in Descendants(form).OfType<DataGridView>())
                foreach (DataGridViewRow r in g.Rows)
                    foreach (DataGridViewCell cell in r.Cells)
                        Assert.NotNull(cell.FormattedValue);
        }

        public static IEnumerable<object[]> SwitchAndIo()
        {
            // One theory case per element, each covering the kind of configuration noted beside
            // it.
            yield return new object[] { new Switch2G6S116EElement() }; // ports in slots, VLAN table
            yield return new object[] { new Lan485Element() };         // input/output tables
            yield return new object[] { new Eva200M2Element() };       // ports without configs
        }

        [Theory]
        [MemberData(nameof(SwitchAndIo))]
        public void OfflineConfigIsKeptInTheProjectAndSavedToAFileAndLoadedBack(IxnerenElement dev)
        {
            // GetTempFileName creates both files empty; they are deleted only when the test
            // reaches its end.
            string proj = Path.GetTempFileName(), file = Path.GetTempFileName();
            // A project saved with a password must be opened with the same one below.
            var project = new Project { SecurePassword = "secret" };
            project.Elements.Add(dev);

            DeviceConfigurator c = ConfigOffline(dev);
            Assert.Equal(dev.DeviceProduct, c.Basic.Product);
            Assert.Equal(dev.Version, c.Basic.Version);
            using (DeviceConfigForm form = OpenForm(dev, project, c))
            {
                LookThrough(form);
                // Looking through every page must not count as a change.
                Assert.False(c.IsChanged);
                c.Basic.Description = "Lab";
                dev.DeviceUpdate = c.CreateSmlUpdate();   // OK
                c.SaveFileDefaultUpdate(file);           // Save
            }
            project.SaveFile(proj);
            // Elements[0] is the reopened copy of dev, which carries its DeviceUpdate through the
            // file.
            var opened = (IxnerenElement)Project.OpenFile(proj, "secret").Elements[0];

            DeviceConfigurator c2 = ConfigOffline(opened);
            // Only defaults are loaded here, so the description can come back only through the
            // update.
            Assert.Equal("", c2.Basic.Description);
            using (DeviceConfigForm form = OpenForm(opened, project, c2))
            {
                form.LoadFromSml(form.SmlUpdate);        // Update
                Assert.Equal("Lab", c2.Basic.Description);
            }

            DeviceConfigurator c3 = ConfigOffline(dev);
            c3.CopyFromCache(c3.LoadFromFile(file)); // Load
            Assert.Equal("Lab", c3.Basic.Description);
            // Only the changed basic config is kept in the update, not the whole configuration.
            Assert.Equal(new[] { "BasicIxnerenConfig" }, c3.CacheUpdate.Keys);
            File.Delete(proj);
            File.Delete(file);
        }

        [Fact]
        public void EveryPaletteProductGetsItsDefaultConfig()
        {
            var pc = new ProjectControl { Project = new Project() };
            // The palette is the tree view with a top-level node of that text; device items sit
            // two levels down and carry their element in Tag.
            TreeView palette = Descendants(pc).OfType<TreeView>().First(t => t.Nodes.Cast<TreeNode>().Any(n => n.Text == "IXNEREN"));
            var devices = palette.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                .Select(n => n.Tag).OfType<ElementItem>().Select(i => i.Element).OfType<IxnerenElement>()
                .Where(d => d.DeviceProduct != ProductIxneren.DeviceBackbone22).ToList();
            // Counts every palette product except the backbone, so adding or removing a product
            // changes this number.
            Assert.Equal(51, devices.Count);
            foreach (IxnerenElement dev in devices)
            {
                // If a product has no default config for its version, GetConfig or CopyFromSml
                // fails, and the test fails with it.
                DeviceConfigurator c = ConfigOffline(dev);
                Assert.Equal(dev.DeviceProduct, c.Basic.Product);
                Assert.Equal(dev.Version, c.Basic.Version);
            }
        }

        [Fact]
        public void AnotherVersionShowsItsOwnTabs()
        {
            var dev = new Lan485Element { Version = 9 };
            // Version 9 lacks the V21 Ethernet config and version 21 has it, so the tabs follow
            // the version.
            Assert.DoesNotContain(ConfigOffline(dev).Configs, q => q is EthernetLan485V21Config);
            dev.Version = 21;
            Assert.Contains(ConfigOffline(dev).Configs, q => q is EthernetLan485V21Config);
        }

        [Fact]
        public void ProfileButtonPutsTheProjectPortProfilesIntoTheSwitchConfig()
        {
            var project = new Project();
            var dev = new Switch2G214EElement();
            project.Elements.Add(dev);
            // Port 0 is given a profile with VLAN 10 and priority 3.
            var profile = new Profile { Name = "Camera", VlanEnable = true, VlanId = 10, Priority = 3 };
            project.Profiles.Add(profile);
            dev.Ports[0].Profile = profile;
            DeviceConfigurator c = ConfigOffline(dev);

            // The list holds the VLAN ids to put into the switch config.
            UpdateProfile.DoUpdate(c, dev, new List<int> { 10 });

            var vlan = (Vlan6097Config)c.Vlan[0];
            Assert.True(vlan.Enabled);
            Assert.Equal(10, vlan.Vid);
            for (int i = 0; i < c.Ports.Count; i++)
            {
                Vlan6097Membership m = (Vlan6097Membership)vlan.Memberships[i].Value;
                // Port 0, which has the profile, is an untagged member; P6 and P7 are tagged
                // members; every other port is not a member.
                if (c.Ports[i].PortName == "P6" || c.Ports[i].PortName == "P7") Assert.Equal(Vlan6097Membership.Tag, m);
                else Assert.Equal(i == 0 ? Vlan6097Membership.Untag : Vlan6097Membership.NotMember, m);
            }
            var pv = (PortVlan6097Config)c.Ports[0].Vlan;
            Assert.Equal(10, pv.DefaultVid);
            Assert.Equal(3, pv.Priority);
            // With a single id given, only the first VLAN entry is used.
            Assert.False(((Vlan6097Config)c.Vlan[1]).Enabled);

            var io = new Lan485Element();
            DeviceConfigurator ci = ConfigOffline(io);
            UpdateProfile.DoUpdate(ci, io, new List<int> { 10 });
            // The I/O element has no VLAN table, so nothing goes into its update.
            Assert.Empty(ci.CacheUpdate);
        }

        /// <summary>
        /// Walks depth-first, each control before its children. It is lazy, so it reads Controls as
        /// they stand at each step.
        /// </summary>
        static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Descendants(x)) yield return y;
            }
        }
    }
}
