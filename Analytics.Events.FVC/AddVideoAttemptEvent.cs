/*
 * Declares an analytics event with no data, tagged with an attribute naming the
 * NewFFmpegAllFilesSplitTest experiment.
 */
using SplitTesting;
using SplitTesting.Tests;

namespace Analytics.Events.FVC
{
    [ShouldBeRemovedWithExperiment(typeof(NewFFmpegAllFilesSplitTest))]
    public class AddVideoAttemptEvent : IEvent
    {
    }
}
