/*
 * Defines an incomplete feature flag that hands its own class name to its base constructor.
 */
namespace Toggling {
    public class ChooseFormatOnPresetsWindowIncompleteFeature : CommandLineBasedIncompleteFeature {
        public ChooseFormatOnPresetsWindowIncompleteFeature() : base("ChooseFormatOnPresetsWindowIncompleteFeature") {
        }
    }
}
