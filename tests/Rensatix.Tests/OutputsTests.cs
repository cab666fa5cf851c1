/*
 * Checks the program's outputs: the device details data, the device details dialog opened from a
 * workspace item's menu, the device list export from the File menu, and DXF files written under a
 * culture that uses decimal commas. The GUI tests run a real message loop through RunUntilClosed.
 * Its timer tick polls Application.OpenForms and answers each dialog in turn, using counters and
 * flags captured in the lambda. Menu clicks are posted with BeginInvoke, so the tick returns
 * before a modal dialog starts its own loop. The DXF test writes a drawing, then splits the file
 * into group code and value records to compare them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Rensatix.Controls;
using Rensatix.Details;
using Rensatix.DXF;
using Rensatix.Elements;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Resources;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    public class OutputsTests
    {
        public OutputsTests()
        {
            // The UI culture is set to English so that texts the tests search for, such as
            // "Cancel", "Ok" and the resource strings, match the shown controls.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
        }

        /// <summary>
        /// Walks the tree depth first: each child comes before its own descendants, and the
        /// starting control itself is not returned.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>
        /// Assumes the grid is bound to a DataTable. Each row becomes its cell values joined by
        /// "|", so an empty or DBNull cell shows as nothing between two bars, as in
        /// "Holder||||Workspace|5".
        /// </summary>
        static List<string> Rows(DataGridView grid)
        {
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(v => v.ToString()))).ToList();
        }

        // Runs the form's loop; tick answers the dialogs. Ends the loop on an error or after 30 s.
        static void RunUntilClosed(Form form, Action tick)
        {
            // A WinForms timer raises Tick on the thread running the loop, so tick can touch the
            // forms directly.
            var timer = new Timer { Interval = 100 };
            var started = DateTime.Now;
            // Only the first exception is kept; any later ones are dropped by the ?? in the catch.
            Exception error = null;
            timer.Tick += (s, e) =>
            {
                try { tick(); }
                catch (Exception ex) { error = error ?? ex; }
                // The 30 s limit ends the loop when an expected dialog never appears, instead of
                // leaving the test hanging.
                if (error != null || DateTime.Now - started > TimeSpan.FromSeconds(30))
                {
                    timer.Stop();
                    Application.ExitThread();
                }
            };
            timer.Start();
            Application.Run(form);
            // When the form closes normally the loop ends without the tick stopping the timer, so
            // it is stopped here as well.
            timer.Stop();
            // The exception caught in the tick, such as a failed lookup, is rethrown so it fails
            // the test.
            if (error != null) throw new Exception("while answering the dialogs", error);
        }

        [Fact]
        public void DeviceDetailsDataNamesOnlyPaletteProductsAndEntriesThatExist()
        {
            // Checks the references inside the CategoryDetails data: every item needs an element
            // type, at least one modification, known category modifications and known accessories,
            // and every listed power source must exist.
            CategoryDetails details = CategoryDetails.Instance;
            Assert.True(details.loadedOk);
            Assert.NotEmpty(details.itemDetails);
            // IsAssignableFrom also accepts IxnerenElement itself and any abstract subclasses, so
            // their names are in the list too.
            var elementNames = typeof(IxnerenElement).Assembly.GetTypes()
                .Where(t => typeof(IxnerenElement).IsAssignableFrom(t)).Select(t => t.Name).ToList();

            foreach (ItemDetail item in details.itemDetails.Values)
            {
                Assert.Contains(item.Name + "Element", elementNames);
                Assert.NotEmpty(item.Modifications);
                foreach (ItemModification m in item.Modifications.Values)
                {
                    Assert.Contains(m.ModificationName, details.categoryModifications.Keys);
                    Assert.All(m.accessories, a => Assert.Contains(a, details.modificationAccessories.Keys));
                }
            }
            foreach (CategoryModification c in details.categoryModifications.Values)
            {
                Assert.All(c.poeSources.Concat(c.nonPoeSources), s => Assert.Contains(s, details.powerSources.Keys));
                // Only the sources in poeSources must have PoeSupport; nonPoeSources are only
                // checked to exist.
                Assert.All(c.poeSources, s => Assert.True(details.powerSources[s].PoeSupport));
            }
        }

        [Fact]
        public void DeviceDetailsFromTheItemMenuOffersPoeSourcesAndSetsTheElement()
        {
            var project = new Project();
            var ws = new Workspace();
            project.Workspaces.Add(ws);
            var sw = new Switch2G104EW4PoeElement();
            var item = new SwitchItem(sw);
            var wc = new WorkspaceControl { Dock = DockStyle.Fill };
            var host = new Form();
            host.Controls.Add(wc);
            wc.Project = project;
            wc.Workspace = ws;
            project.Elements.Add(sw);
            ws.Items.Add(item);
            // Single expects the control to have made exactly one ItemControl for the added item;
            // the device details command acts on the selected control.
            wc.SelectedControl = wc.Ctrls.OfType<ItemControl>().Single(c => c.Item == item);
            // The menu item is a private field, so reflection reaches it; PerformClick then runs
            // the same handler as a user click.
            var menuItem = (ToolStripMenuItem)typeof(WorkspaceControl)
                .GetField("tsmi_DeviceDetails", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wc);

            List<string> sources = null;
            string source = null;
            // clicks counts menu openings and answers counts handled dialogs. A new click is
            // posted only when the two are equal and no dialog is open, so each opening is
            // answered before the next.
            int clicks = 0, answers = 0;
            RunUntilClosed(host, () =>
            {
                var dlg = Application.OpenForms.OfType<IxnerenDeviceDetails>().FirstOrDefault();
                // Trace: the first click opens the dialog and it is filled and confirmed with Ok.
                // The second click follows after clearing the power source, and that dialog is
                // cancelled. Reaching a third click closes the host instead.
                if (clicks == answers && dlg == null && host.Visible && clicks < 3)
                {
                    if (++clicks == 3)
                    {
                        host.BeginInvoke(new Action(host.Close));
                        return;
                    }
                    if (clicks == 2)
                    {
                        // The source picked in the first dialog is saved before it is cleared, so
                        // the assertions can still check it.
                        source = sw.PowerSource;
                        sw.PowerSource = null;   // a modification without a power source, as the dialog leaves it when none is chosen
                    }
                    host.BeginInvoke(new Action(menuItem.PerformClick));
                }
                // Nothing more to do unless a click is outstanding and its dialog is shown.
                if (clicks == answers || dlg == null || !dlg.Visible) return;
                if (++answers == 2)
                {
                    // Holder is set to 3 and then cancelled; the assertion expects 2, so Cancel
                    // must not write the accessory count back.
                    All(dlg).OfType<NumericUpDown>().Single(n => (string)n.Tag == "Holder").Value = 3;
                    All(dlg).OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                    return;
                }
                // each choice fills the panels the next one is in
                All(dlg).OfType<RadioButton>().Single(r => r.Text == "BOX").Checked = true;
                All(dlg).OfType<RadioButton>().Single(r => r.Name == "poeSelectedRadio").Checked = true;
                // Read after PoE is chosen, the sources panel is expected to hold "None" and the
                // one PoE supply for this switch.
                sources = All(dlg).OfType<RadioButton>().Where(r => r.Parent.Name == "sourcesSelectPanel").Select(r => r.Text).ToList();
                All(dlg).OfType<RadioButton>().Single(r => r.Text == "TRF-24100T").Checked = true;
                All(dlg).OfType<CheckBox>().Single(c => c.Text == "Holder").Checked = true;
                All(dlg).OfType<NumericUpDown>().Single(n => (string)n.Tag == "Holder").Value = 2;
                All(dlg).OfType<Button>().Single(b => b.Text == "Ok").PerformClick();
            });

            Assert.Equal(new[] { TextStrings.None, "TRF-24100T" }, sources);
            Assert.Equal("BOX", sw.Modification);
            Assert.Equal(2, sw.Poe);
            Assert.Equal("TRF-24100T", source);
            Assert.Equal(2, answers);   // opened again without a power source; its Cancel leaves the accessories
            Assert.Equal(2, sw.Accessories["Holder"]);
        }

        [Fact]
        public void ExportDevicesFromTheFileMenuListsDevicesAndTheirBillOfMaterials()
        {
            var form = new MainForm();
            List<string> list = null, cumulative = null;
            bool started = false, answered = false, closing = false;
            RunUntilClosed(form, () =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is DebugAboutForm) f.Close();
                    else if (f.GetType().Name.Contains("MessageBox")) f.DialogResult = DialogResult.No;
                }
                // On the first tick with the main form shown, three switches are added. The boxed
                // one has a power source, Holder 2 and Toroid 0; the PoE one has IP65; the plain
                // one keeps its defaults.
                if (!started && form.Visible)
                {
                    started = true;
                    Workspace ws = form.Project.Workspaces[0];
                    var boxed = new Switch200M214EElement { Modification = "BOX", PowerSource = "TRF-2410T" };
                    boxed.Accessories["Holder"] = 2;
                    boxed.Accessories["Toroid"] = 0;
                    var poe = new Switch2G104EW4PoeElement { Modification = "IP65" };
                    var plain = new Switch200M210Element();
                    foreach (SwitchElement el in new SwitchElement[] { boxed, poe, plain })
                    {
                        form.Project.Elements.Add(el);
                        ws.Items.Add(new SwitchItem(el));
                    }
                    var file = All(form).OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>())
                        .Single(i => i.Text == MenuStrings.File);
                    var export = file.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == MenuStrings.ExportDetails);
                    // Posted rather than clicked here, so the modal export dialog runs in the main
                    // loop after this tick has returned.
                    form.BeginInvoke(new Action(export.PerformClick));
                }
                var dlg = Application.OpenForms.OfType<DeviceListExportForm>().FirstOrDefault();
                // Once the export dialog has been handled and closed, the main form is closed; the
                // closing flag stops Close from being posted on every later tick.
                if (answered && dlg == null && !closing)
                {
                    closing = true;
                    form.BeginInvoke(new Action(form.Close));
                }
                if (answered || dlg == null || !dlg.Visible) return;
                answered = true;
                var grid = All(dlg).OfType<DataGridView>().Single();
                list = Rows(grid);
                // Switching to Cumulative refills the same grid, so it is read a second time for
                // the totals.
                All(dlg).OfType<RadioButton>().Single(r => r.Text == ControlStrings.Cumulative).Checked = true;
                cumulative = Rows(grid);
                dlg.Close();
            });

            // In the plain list, the accessory count 2 shows as two Holder rows of 5 each. Toroid,
            // with count 0, has no row, and the plain switch has an empty last column.
            Assert.Equal(new[] {
                "Switch200M214E|BOX||TRF-2410T|Workspace|300",
                "Holder||||Workspace|5",
                "Holder||||Workspace|5",
                "Switch2G104EW4Poe|IP65|||Workspace|650",
                "Switch200M210||||Workspace|",
            }, list.ToArray());
            // In the cumulative view, rows hold name, modification, count and a total. Holder
            // shows count 2 with 10, that is 2 × 5. The power source gets a row of its own, and
            // the plain switch shows 0 rather than empty.
            Assert.Equal(new[] {
                "Switch200M214E|BOX|1|300",
                "Switch2G104EW4Poe|IP65|1|650",
                "Switch200M210||1|0",
                "TRF-2410T||1|20",
                "Holder||2|10",
            }, cumulative.ToArray());
        }

        [Fact]
        public void DxfDrawingAsProgramWritesItReadsBackWithPointDecimalsUnderAnyCulture()
        {
            string path = Path.Combine(Path.GetTempPath(), "outputs-" + Guid.NewGuid() + ".dxf");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // cs-CZ uses a comma as its decimal separator. The expected "20.3" and "1.0" therefore
            // show the writer does not format numbers with the current culture. The finally
            // restores the culture even if saving throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                // the calls of Program.adxf
                DxfRoot2000 root = new DxfRoot2000();
                DxfBlock2000 b = new DxfBlock2000();
                b.BasePoint = new DxfPoint(1, 1);
                b.Name = "Razitko";
                b.Entities.Add(new DxfEntityLine { Start = new DxfPoint(30, 30), End = new DxfPoint(40, 20.3) });
                b.Entities.Add(new DxfEntityCircle { Center = new DxfPoint(25, 20), Radius = 23 });
                b.Entities.Add(new DxfEntityText { Text = "Ahoj", First = new DxfPoint(30, 30), Layer = "Texty" });
                // The block is defined once and placed three times through INSERT entities that
                // refer to it by name.
                root.Blocks.List.Add(b);
                foreach (var p in new[] { new DxfPoint(50, 50), new DxfPoint(150, 50), new DxfPoint(150, 150) })
                    root.Entities.List.Add(new DxfEntityInsert { Name = "Razitko", InsertionPoint = p });
                root.Entities.List.Add(new DxfEntityLine { Start = new DxfPoint(10, 10), End = new DxfPoint(30, 30) });
                root.SaveToDxf(path);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // group codes and values alternate line by line; each code 0 starts a new record
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            var records = new List<List<KeyValuePair<int, string>>>();
            // Codes and values are read two lines at a time; a last unpaired line is ignored. Trim
            // allows padding around the code.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                if (code == 0) records.Add(new List<KeyValuePair<int, string>>());
                records.Last().Add(new KeyValuePair<int, string>(code, lines[i + 1]));
            }
            // Only codes 0, 1, 2, 8 and 10 to 40 are kept, so the comparison does not depend on
            // any other codes the writer emits.
            Func<List<KeyValuePair<int, string>>, string> show = r => string.Join(" ", r.Where(p => p.Key == 0 || p.Key == 1 || p.Key == 2 || p.Key == 8 || (p.Key >= 10 && p.Key <= 40)).Select(p => p.Key + "=" + p.Value));

            // The header's variables have no code 0 of their own, so they fold into the SECTION
            // record, and only the code 1 value survives the filter. Entities with no layer set
            // show layer 0, every point gets a 30=0.0 Z value, and the text gets height 2.5
            // without one being set.
            Assert.Equal(new[] {
                "0=SECTION 2=HEADER 1=AC1015",
                "0=ENDSEC",
                "0=SECTION 2=BLOCKS",
                "0=BLOCK 8=0 2=Razitko 10=1.0 20=1.0 30=0.0 1=",
                "0=LINE 8=0 10=30.0 20=30.0 30=0.0 11=40.0 21=20.3 31=0.0",
                "0=CIRCLE 8=0 10=25.0 20=20.0 30=0.0 40=23.0",
                "0=TEXT 8=Texty 10=30.0 20=30.0 30=0.0 40=2.5 1=Ahoj",
                "0=ENDBLK 8=0",
                "0=ENDSEC",
                "0=SECTION 2=ENTITIES",
                "0=INSERT 8=0 2=Razitko 10=50.0 20=50.0 30=0.0",
                "0=INSERT 8=0 2=Razitko 10=150.0 20=50.0 30=0.0",
                "0=INSERT 8=0 2=Razitko 10=150.0 20=150.0 30=0.0",
                "0=LINE 8=0 10=10.0 20=10.0 30=0.0 11=30.0 21=30.0 31=0.0",
                "0=ENDSEC",
                "0=EOF",
            }, records.Select(show).ToArray());
        }
    }
}
