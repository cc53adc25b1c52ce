/*
 * Contract for a toggle that exposes only whether it is on.
 */
namespace Toggling {
    public interface IConfigToggle {
        bool IsEnabled { get; }
    }
}
