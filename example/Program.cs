/*
 * Prints whether three command-line features and the no-download config toggle are on. It then
 * builds one of each analytics event, using the first argument as their format. For each event it
 * prints the type name, every public property as name=value, and the name of the split test from
 * the experiment attribute. The tests compare this output line by line.
 */
using System;
using System.Linq;
using Analytics.Events;
using Analytics.Events.FVC;
using SplitTesting;
using Toggling;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("ChooseFormatOnPresetsWindowIncompleteFeature: "
                + IncompleteFeatures.IsEnabled<ChooseFormatOnPresetsWindowIncompleteFeature>());
            Console.WriteLine("FixCrashByCustomWatermarkClickFeature: "
                + IncompleteFeatures.IsEnabled<FixCrashByCustomWatermarkClickFeature>());
            Console.WriteLine("NoDownloadBasedOnInstallerNameFeature: "
                + IncompleteFeatures.IsEnabled<NoDownloadBasedOnInstallerNameFeature>());
            // The toggle is given whether the arguments hold its name, yet the tests expect
            // registry values to change its answer too.
            IConfigToggle noDownload = new NoDownloadBuildConfigToggle(args.Contains("NoDownloadBuildConfigToggle"));
            Console.WriteLine("NoDownloadBuildConfigToggle: " + noDownload.IsEnabled);

            // With no arguments this is null, and the null format prints as an empty value, as in
            // "Format=".
            var format = args.FirstOrDefault();
            IEvent[] events =
            {
                new AddVideoAttemptEvent(),
                new CutVideoEvents.OkClickedEvent(true, format),
                new CutVideoEvents.WindowClosedEvent(format),
                new CutVideoEvents.CutVideoButtonClickedEvent(format),
                new NoAudioEvents.ShowPopupEvent(format),
                new NoAudioEvents.ClickConvertWithAudioOnNoAudioPopupEvent(format),
                new NoAudioEvents.ClickContinueWithoutAudioOnNoAudioPopupEvent(format),
                new NoAudioEvents.ConvertWithAudioButtonOnFormatPropertiesWindowClickEvent(format)
            };
            foreach (var e in events)
            {
                var type = e.GetType();
                // Nested events such as CutVideoEvents.OkClickedEvent take the attribute from
                // their containing class, while top-level ones such as AddVideoAttemptEvent fall
                // back to their own type.
                var experiment = (ShouldBeRemovedWithExperimentAttribute)Attribute.GetCustomAttribute(
                    type.DeclaringType ?? type, typeof(ShouldBeRemovedWithExperimentAttribute));
                // For example, OkClickedEvent with format avi yields " HasChanges=True
                // Format=avi", which the tests match exactly.
                var properties = type.GetProperties().Select(p => " " + p.Name + "=" + p.GetValue(e));
                Console.WriteLine(type.Name + string.Concat(properties) + " " + experiment.SplitTest.Name);
            }
        }
    }
}
