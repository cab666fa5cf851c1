/*
 * Checks the translation lookups, the persisted application settings and the lookup of default
 * device configs. The theory stores a language in AppSetting and then calls
 * Translate.SetLanguageDefault. It expects the same texts for these keys in all three languages,
 * and expects an unknown key back unchanged. The settings test saves an AppSetting and reads it
 * back through a new Settings instance, then saves a default one.
 */
using System.Drawing;
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    public class ResourceTests
    {
        [Theory]
        [InlineData(Language.English)]
        [InlineData(Language.Czech)]
        [InlineData(Language.Poland)]
        public void ResourcesAnswerWithTheirNeutralTextInEveryLanguage(Language language)
        {
            Rensatix.Properties.Settings.Default.AppSetting = new AppSetting { Language = language };
            // SetLanguageDefault is called after the setting is stored, so the lookups below use
            // this language.
            Translate.SetLanguageDefault();

            Assert.Equal("Adam200M", Translate.GetTextString("Adam200MElement"));
            Assert.Equal("Password", Translate.GetControlString("CommunityWriteDefault"));
            Assert.Equal("Save Project As", Translate.GetMenuString("SaveProjectAs"));
            // The event text is a format string whose first placeholder receives the cable's name.
            Assert.Equal("Cable C1 active", string.Format(Translate.GetEventString("CableActive"), "C1"));
            // A key with no entry comes back as the key itself, not as null or empty.
            Assert.Equal("Unknown_Key", Translate.GetTextString("Unknown_Key"));
            Assert.IsType<Bitmap>(ItemImages.Switch);
        }

        [Fact]
        public void ChangedAppSettingSurvivesARestart()
        {
            var saved = new AppSetting { Language = Language.Czech, MonitorMode = true, MonitorFileName = "monitor.sml", MonitorUnlockPassword = "unlock" };
            Rensatix.Properties.Settings.Default.AppSetting = saved;
            Rensatix.Properties.Settings.Default.Save();

            // A new Settings instance loads from the saved store, so this checks what was
            // persisted rather than the object still held by Default.
            var read = new Rensatix.Properties.Settings().AppSetting;

            Assert.Equal(Language.Czech, read.Language);
            Assert.True(read.MonitorMode);
            Assert.Equal("monitor.sml", read.MonitorFileName);
            Assert.Equal("unlock", read.MonitorUnlockPassword);
            // A default AppSetting is saved at the end so the persisted language and monitor mode
            // don't reach later tests.
            Rensatix.Properties.Settings.Default.AppSetting = new AppSetting();
            Rensatix.Properties.Settings.Default.Save();
        }

        [Fact]
        public void DefaultConfigsAreFoundUnderTheProductsOwnNames()
        {
            // Each product has its own latest config version. The configs are then fetched by
            // product and version number.
            Assert.Equal(50, DeviceConfig.GetLastVersion(ProductIxneren.Device2G214E));
            Assert.Equal(44, DeviceConfig.GetLastVersion(ProductIxneren.Device2G104E4Plus));
            Assert.NotNull(DeviceConfig.GetConfig(ProductIxneren.Device2G104E4Plus, 44));
            Assert.NotNull(DeviceConfig.GetConfig(ProductIxneren.DeviceBackbone22, 20));
            // A product with no stored config reports version 0.
            Assert.Equal(0, DeviceConfig.GetLastVersion(ProductIxneren.Device2G10SF));
        }
    }
}
