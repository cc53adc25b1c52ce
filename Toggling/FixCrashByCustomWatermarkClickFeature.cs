/*
 * Another incomplete feature flag, named after its class for the base constructor.
 */
namespace Toggling {
    public class FixCrashByCustomWatermarkClickFeature : CommandLineBasedIncompleteFeature {
        public FixCrashByCustomWatermarkClickFeature() : base("FixCrashByCustomWatermarkClickFeature") {
        }
    }
}
