/*
 * Feature that is on when a command-line argument exactly equals its own class name.
 */
namespace Toggling {
    public class NoDownloadBasedOnInstallerNameFeature : CommandLineBasedIncompleteFeature {
        public NoDownloadBasedOnInstallerNameFeature() : base("NoDownloadBasedOnInstallerNameFeature") {
        }
    }
}
