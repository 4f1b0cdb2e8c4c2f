using System;
using System.IO;
using System.Text;

using GalveVel.Core.Helpers;
using GalveVel.Core.IO;
using Xunit;

namespace GalveVel.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Runs once, before the first test of the class touches anything, so every read and write
        /// below lands in the same fresh folder.
        /// </summary>
        static SettingsTests()
        {
            // The app's data (preferences, files) goes to a folder of this test run, not the user's.
            Environment.SetEnvironmentVariable("GALVEVEL_HOME", Path.Combine(Path.GetTempPath(), "galvevel-tests-" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void UserSettingsKeepStoredValuesAndGiveDefaultsForMissingKeys()
        {
            UserSettings.SetIntValue("tests.level", 7);
            UserSettings.SetStringValue("tests.player", "Ana");
            UserSettings.SetBoolValue("tests.noAds", true);

            Assert.Equal(7, UserSettings.GetIntValue("tests.level"));
            Assert.Equal("Ana", UserSettings.GetStringValue("tests.player"));
            Assert.True(UserSettings.GetBoolValue("tests.noAds"));

            // Keys that were never set fall back to each type's default: 0, null and false.
            Assert.Equal(0, UserSettings.GetIntValue("tests.missing"));
            Assert.Null(UserSettings.GetStringValue("tests.missing"));
            Assert.False(UserSettings.GetBoolValue("tests.missing"));
        }

        [Fact]
        public void SavedFileLoadsBackAndMissingFileLoadsAsNull()
        {
            // A new name on each run keeps a file left by an earlier run from passing the load
            // check.
            string name = "tests-" + Guid.NewGuid().ToString("N") + ".txt";
            TaskHelper.SaveFile(name, new MemoryStream(Encoding.UTF8.GetBytes("progress")));

            using (var reader = new StreamReader(TaskHelper.LoadFile(name)))
                Assert.Equal("progress", reader.ReadToEnd());
            // LoadFile answers null instead of throwing when no file has the name.
            Assert.Null(TaskHelper.LoadFile("tests-none-" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void FileUriMapsInternalPathsIntoTheAppFilesAndRejectsOtherSchemes()
        {
            var uri = new FileUri("internal://photos/cat.png");

            Assert.Equal(StorageLocation.Internal, uri.Location);
            Assert.Equal("photos/cat.png", uri.RelativePath);
            // The part after the scheme is joined to the files folder of the Android application
            // context.
            Assert.Equal(Path.Combine(Android.App.Application.Context.FilesDir.Path, "photos/cat.png"), uri.AbsolutePath);
            // Only the internal scheme is accepted; another scheme or a bare path throws.
            Assert.Throws<InvalidOperationException>(() => new FileUri("http://example/x"));
            Assert.Throws<InvalidOperationException>(() => new FileUri("/"));
        }
    }
}
