/*
 * Decides once, at construction, whether the toggle is enabled. A passed true is kept. A passed
 * false is turned into true when the installer-name feature is on, the current-user product key
 * lacks the AdditionalContentEnabled value, and the machine-wide install timestamp parses to the
 * cutoff date or later.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;
namespace Toggling
{
    public class NoDownloadBuildConfigToggle: IConfigToggle
    {
        const string ProductKeyPath = "SOFTWARE\\Dravoto\\DravotoVideoConverter";

        public bool IsEnabled { get; }
        public NoDownloadBuildConfigToggle(bool isEnabled)
        {
            // The registry is only read when the caller passed false and this feature flag is on.
            if (!isEnabled && IncompleteFeatures.IsEnabled<NoDownloadBasedOnInstallerNameFeature>())
            {
                var installationTimeStamp = GetInstallationTimeStamp();
                // A missing or unparsable timestamp leaves the value false.
                if (!IsAdditionalContentEnabledKeyExist()
                    && installationTimeStamp != null && installationTimeStamp.Value >= new DateTime(2021, 01, 05))
                     isEnabled = true;
            }
            IsEnabled = isEnabled;
        }

        static bool IsAdditionalContentEnabledKeyExist()
        {
            // OpenSubKey returns null for an absent key, which counts as the value not existing.
            using (var key = Registry.CurrentUser.OpenSubKey(ProductKeyPath))
                return key != null && key.GetValueNames().Contains("AdditionalContentEnabled");
        }

        static DateTime? GetInstallationTimeStamp()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(ProductKeyPath))
            {
                // A missing key or value yields an empty string, which fails to parse and so gives
                // null.
                return DateTime.TryParse((string)key?.GetValue("InstallationTimeStamp", string.Empty),
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value)
                    ? (DateTime?)value
                    : null;
            }
        }
    }
}
