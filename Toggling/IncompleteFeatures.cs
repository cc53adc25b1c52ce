/*
 * Builds a fresh feature instance per call, so the command line is reread each time.
 */
namespace Toggling {
    public static class IncompleteFeatures {
        public static bool IsEnabled<T>() where T : CommandLineBasedIncompleteFeature, new() {
            return new T().IsEnabled;
        }
    }
}
