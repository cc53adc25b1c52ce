/*
 * Groups three immutable analytics events under one container class tagged with an experiment
 * attribute. Each event keeps the format string given to its constructor, and the OK-click event
 * also records whether there were changes.
 */
using SplitTesting;
using SplitTesting.Tests;

namespace Analytics.Events.FVC
{
    /// <summary>
    /// The outer class has no members of its own and only holds the nested event types.
    /// </summary>
    [ShouldBeRemovedWithExperiment(typeof(CutVideoFoundlingSplitTest))]
    public class CutVideoEvents
    {
        public class OkClickedEvent : IEvent
        {
            public bool HasChanges { get; }
            public string Format { get; }

            /// <summary>
            /// Both values are stored exactly as passed, with no null or empty check on format.
            /// </summary>
            public OkClickedEvent(bool hasChanges, string format)
            {
                HasChanges = hasChanges;
                Format = format;
            }
        }

        public class WindowClosedEvent : IEvent
        {
            public string Format { get; }

            public WindowClosedEvent(string format)
            {
                Format = format;
            }
        }

        public class CutVideoButtonClickedEvent : IEvent
        {
            public CutVideoButtonClickedEvent(string format)
            {
                Format = format;
            }

            public string Format { get; }
        }
    }
}
