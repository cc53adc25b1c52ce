/*
 * Defines four immutable analytics events for a no-audio popup and a format properties window.
 * They are nested in a member-less container class tagged with an experiment attribute. Each event
 * only stores the format string passed to its constructor, with no check, in a get-only property.
 */
using SplitTesting;
using SplitTesting.Tests;

namespace Analytics.Events.FVC
{
    [ShouldBeRemovedWithExperiment(typeof(GtrNoAudioSplitTest))]
    public class NoAudioEvents
    {
        public class ShowPopupEvent : IEvent
        {
            public ShowPopupEvent(string format)
            {
                Format = format;
            }

            public string Format { get; }
        }

        public class ClickConvertWithAudioOnNoAudioPopupEvent : IEvent
        {
            public ClickConvertWithAudioOnNoAudioPopupEvent(string format)
            {
                Format = format;
            }

            public string Format { get; }
        }

        public class ClickContinueWithoutAudioOnNoAudioPopupEvent : IEvent
        {
            public ClickContinueWithoutAudioOnNoAudioPopupEvent(string format)
            {
                Format = format;
            }

            public string Format { get; }
        }

        /// <summary>
        /// Unlike the three popup events above, this event names the format properties window as
        /// its source.
        /// </summary>
        public class ConvertWithAudioButtonOnFormatPropertiesWindowClickEvent : IEvent
        {
            public ConvertWithAudioButtonOnFormatPropertiesWindowClickEvent(string format)
            {
                Format = format;
            }

            public string Format { get; }
        }
    }
}
