/*
 * Runs the built example under mono as a child process and checks its standard output. The checks
 * cover the event lines for format avi, which features a switch turns on, and how the no-download
 * toggle reacts to switches plus registry values under the product key in the local-machine and
 * current-user hives. The static constructor points mono's registry at a temp folder, and the
 * child process inherits that setting. Each toggle case writes its values first and deletes the
 * whole vendor key afterwards, even on failure, so every case starts clean.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        const string ProductKeyPath = "SOFTWARE\\Dravoto\\DravotoVideoConverter";

        static ExampleTests()
        {
            // HKEY_LOCAL_MACHINE of this process and the examples it starts, writable without root.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "registry"));
        }

        static string Run(string args)
        {
            // The arguments go in as one space-separated string, and the working directory lets
            // the relative Example.exe resolve inside the test output folder.
            var start = new ProcessStartInfo("mono", "Example.exe " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            using (var process = Process.Start(start))
            {
                // Reading to the end before WaitForExit keeps the child from blocking on a full
                // output pipe.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void EveryEventCarriesItsDataAndExperiment()
        {
            // EndsWith is used because the feature and toggle lines come first, and the trailing
            // empty item makes the expected text end with the newline that WriteLine writes last.
            Assert.EndsWith(string.Join(Environment.NewLine,
                "AddVideoAttemptEvent NewFFmpegAllFilesSplitTest",
                "OkClickedEvent HasChanges=True Format=avi CutVideoFoundlingSplitTest",
                "WindowClosedEvent Format=avi CutVideoFoundlingSplitTest",
                "CutVideoButtonClickedEvent Format=avi CutVideoFoundlingSplitTest",
                "ShowPopupEvent Format=avi GtrNoAudioSplitTest",
                "ClickConvertWithAudioOnNoAudioPopupEvent Format=avi GtrNoAudioSplitTest",
                "ClickContinueWithoutAudioOnNoAudioPopupEvent Format=avi GtrNoAudioSplitTest",
                "ConvertWithAudioButtonOnFormatPropertiesWindowClickEvent Format=avi GtrNoAudioSplitTest",
                ""), Run("avi"));
        }

        [Fact]
        public void OnlyTheSwitchedFeatureIsOn()
        {
            // mp4 becomes the event format, and only the second argument acts as a switch.
            var output = Run("mp4 FixCrashByCustomWatermarkClickFeature");
            Assert.Contains("ChooseFormatOnPresetsWindowIncompleteFeature: False", output);
            Assert.Contains("FixCrashByCustomWatermarkClickFeature: True", output);
            Assert.Contains("NoDownloadBasedOnInstallerNameFeature: False", output);
        }

        /// <summary>
        /// Each row gives the switch argument, the local-machine InstallationTimeStamp, the
        /// current-user AdditionalContentEnabled value (null means not written), and the expected
        /// toggle state. Timestamps one day apart are expected to differ for the installer-name
        /// feature.
        /// </summary>
        [Theory]
        [InlineData("NoDownloadBuildConfigToggle", "2020-01-01", "1", true)]
        [InlineData("NoDownloadBasedOnInstallerNameFeature", "2021-01-05", null, true)]
        [InlineData("NoDownloadBasedOnInstallerNameFeature", "2021-03-01", "", false)]
        [InlineData("NoDownloadBasedOnInstallerNameFeature", "2021-01-04", null, false)]
        [InlineData("NoDownloadBasedOnInstallerNameFeature", null, null, false)]
        [InlineData("NoDownloadBasedOnInstallerNameFeature", "not a date", null, false)]
        [InlineData("", "2021-03-01", null, false)]
        public void NoDownloadToggle(string switches, string installationTimeStamp, string additionalContent, bool expected)
        {
            try
            {
                // The local-machine key is created even when there is no timestamp, so the null
                // row checks an existing key that has no value.
                using (var key = Registry.LocalMachine.CreateSubKey(ProductKeyPath))
                    if (installationTimeStamp != null)
                        key.SetValue("InstallationTimeStamp", installationTimeStamp);
                if (additionalContent != null)
                    using (var key = Registry.CurrentUser.CreateSubKey(ProductKeyPath))
                        key.SetValue("AdditionalContentEnabled", additionalContent);
                // An empty switch leaves only mp4 as an argument, so no feature is on.
                Assert.Contains("NoDownloadBuildConfigToggle: " + expected, Run("mp4 " + switches));
            }
            finally
            {
                // Passing false makes deletion quietly skip a key that was never created, such as
                // the current-user key in most rows.
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\Dravoto", false);
                Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\Dravoto", false);
            }
        }
    }
}
