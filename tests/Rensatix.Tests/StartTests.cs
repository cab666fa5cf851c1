/*
 * Starts MainForm the way the application does, once with a project file given for startup and
 * once with a user settings file that cannot be parsed. The first test polls from a 100 ms timer:
 * it closes the about form, gives the password and answers No to the save prompt. Once the project
 * named Lab is shown, it renames it and posts Close so that closing has to ask about saving. The
 * assembly attribute turns off parallel test runs, because these tests share Application.OpenForms
 * and Settings.Default.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Settings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rensatix.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormOpensTheProjectGivenAndAsksToSaveItOnceChanged()
        {
            string path = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid() + ".sml");
            var saved = new Project { Name = "Lab" };
            saved.Workspaces.Add(new Workspace());
            saved.SecurePassword = "secret";
            saved.SaveFile(path);

            bool aboutShown = false, passwordAsked = false, saveAsked = false;
            string openedName = null;
            var form = new MainForm();
            form.OpenProjectOnStartup(path);
            var timer = new Timer { Interval = 100 };
            var started = DateTime.Now;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is DebugAboutForm) { aboutShown = true; f.Close(); }
                    else if (f is EnterPasswordForm p) { passwordAsked = true; p.Password = "secret"; p.DialogResult = DialogResult.OK; }
                    else if (f.GetType().Name.Contains("MessageBox")) { saveAsked = true; f.DialogResult = DialogResult.No; }
                }
                // openedName stays null until the first tick that sees Lab shown, so the rename
                // and the close happen only once.
                if (openedName == null && form.Project.Name == "Lab" && form.Visible)
                {
                    openedName = form.Project.Name;
                    // The rename leaves an unsaved change, and that change is what makes closing
                    // show the save prompt.
                    form.Project.Name = "Changed";
                    form.BeginInvoke(new Action(form.Close));
                }
                // After 30 seconds the form is disposed to end Application.Run, so the asserts
                // fail instead of the test hanging.
                if (DateTime.Now - started > TimeSpan.FromSeconds(30)) form.Dispose();
            };
            timer.Start();
            Application.Run(form);
            timer.Stop();
            File.Delete(path);

            Assert.True(aboutShown);
            Assert.True(passwordAsked);
            Assert.Equal("Lab", openedName);
            Assert.True(saveAsked);
        }

        [Fact]
        public void MainFormStartsWhenTheStoredSettingsCannotBeRead()
        {
            var settings = Rensatix.Properties.Settings.Default;
            settings.AppSetting = settings.AppSetting ?? new AppSetting();
            // Saving first makes sure a user.config exists. The newest one under local application
            // data is taken to be the file just written.
            settings.Save();
            string file = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData))
                .GetFiles("user.config", SearchOption.AllDirectories).OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
            string stored = File.ReadAllText(file);
            // The replacement is cut off inside an element, so reading settings from it fails.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration><userSettings><broken");
            settings.Reload();
            try
            {
                // Creating and disposing the form must not throw while the stored settings can't
                // be read.
                new MainForm().Dispose();
            }
            finally
            {
                // The original file is written back and reloaded even if the constructor throws,
                // so later tests read valid settings.
                File.WriteAllText(file, stored);
                settings.Reload();
            }
        }
    }
}
