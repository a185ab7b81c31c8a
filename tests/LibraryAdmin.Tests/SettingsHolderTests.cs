/*
 * Checks how a SettingsHolder over a FileSettings file reads, writes and merges values, with each
 * test on its own temporary path. A test sets values or writes the file directly, then calls
 * Update or UpdateFromXML. It then opens a second holder on the same path, so the asserts see what
 * reached the file.
 */
using System;
using System.Globalization;
using System.IO;
using Inventory.Settings;
using Xunit;

namespace LibraryAdmin.Tests
{
    /// <summary>
    /// The application settings as App.Application_Startup reads them: a SettingsHolder over a
    /// FileSettings file.
    /// </summary>
    public class SettingsHolderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh name and Dispose
        /// removes only its own file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            // File.Delete does nothing when the file is absent, as in the failed-write test, which
            // never creates it.
            File.Delete(file);
        }

        private SettingsHolder Open()
        {
            return new SettingsHolder(new FileSettings(file));
        }

        [Fact]
        public void WrittenSettingsReadBack()
        {
            // A double keeps its value on a locale whose decimal separator is a comma.
            var culture = CultureInfo.CurrentCulture;
            // Under ru-RU a culture-formatted 0.5 would read "0,5", so this checks that the double
            // survives the round trip.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                var settings = Open();
                settings.Set("ConnectionString", "Data Source=127.0.0.1");
                settings.Set("ShowAdditionalGateStat", "false");
                settings.Set("Ratio", 0.5);
                settings.Update();

                var reread = Open();
                Assert.Equal("Data Source=127.0.0.1", reread.Get("ConnectionString", "default"));
                Assert.Equal("false", reread.Get("ShowAdditionalGateStat", "true"));
                Assert.Equal(0.5, reread.Get("Ratio", 1.0));
            }
            finally
            {
                // Restored so that later tests on the thread do not run under ru-RU.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AFailedWriteReachesTheCaller()
        {
            // The file's folder does not exist, so the file cannot be opened.
            var settings = new SettingsHolder(new FileSettings(Path.Combine(file, "settings.xml")));
            settings.Set("A", 1);

            // ThrowsAny also accepts derived exceptions, such as the one for a missing folder;
            // neither call may swallow the failure.
            Assert.ThrowsAny<IOException>(() => settings.Update());
            Assert.ThrowsAny<IOException>(() => settings.UpdateFromXML("<SettingsData><B>2</B></SettingsData>"));
        }

        [Fact]
        public void MissingOrUnparseableValuesGiveTheDefault()
        {
            // No file at all: every key falls back.
            Assert.Equal("default", Open().Get("ConnectionString", "default"));

            // Count is not a number, Mode names no PrinterMode member, and Ratio is written with a
            // dot.
            File.WriteAllText(file, "<SettingsData><Count>abc</Count><Mode>Nothing</Mode><Ratio>0.5</Ratio></SettingsData>");
            var settings = Open();
            Assert.Equal(7, settings.Get("Count", 7));
            Assert.Equal(Enums.PrinterMode.Yes, settings.Get("Mode", Enums.PrinterMode.Yes));
            Assert.Equal(3, settings.Get("Missing", 3));
            Assert.Equal(0.5, settings.Get("Ratio", 1.0));
            // The default replaces the bad value in the holder.
            Assert.Equal("7", settings.Settings["Count"]);
        }

        [Fact]
        public void UpdateWritesOnlyAfterSetChangedAValue()
        {
            const string original = "<SettingsData><A>1</A></SettingsData>";
            File.WriteAllText(file, original);
            var settings = Open();

            // Setting the value the file already holds must leave the file byte for byte as
            // written, so Update skips the write.
            settings.Set("A", 1);
            settings.Update();
            Assert.Equal(original, File.ReadAllText(file));

            settings.Set("A", 2);
            settings.Update();
            Assert.Equal("2", Open().Get("A", "0"));
        }

        [Fact]
        public void UpdateFromXmlMergesIntoTheFile()
        {
            File.WriteAllText(file, "<SettingsData><A>1</A><B>2</B></SettingsData>");

            Open().UpdateFromXML("<SettingsData><B>3</B><C>4</C></SettingsData>");

            var reread = Open();
            // A is absent from the new XML and stays; B is overwritten and C is added.
            Assert.Equal("1", reread.Get("A", ""));
            Assert.Equal("3", reread.Get("B", ""));
            Assert.Equal("4", reread.Get("C", ""));
        }
    }
}
