/*
 * Class attribute that stores a split-test type; Program reads its SplitTest by reflection to name
 * an event's experiment.
 */
using System;

namespace SplitTesting
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ShouldBeRemovedWithExperimentAttribute : Attribute
    {
        public Type SplitTest { get; }

        public ShouldBeRemovedWithExperimentAttribute(Type splitTest)
        {
            SplitTest = splitTest;
        }
    }
}
