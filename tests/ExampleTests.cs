using System;
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        static string Run(string args)
        {
            var start = new ProcessStartInfo("mono", "Example.exe " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void EveryEventCarriesItsDataAndExperiment()
        {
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
    }
}
