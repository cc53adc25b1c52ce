/*
 * Base for features that are on only when some process command-line argument equals,
 * case-sensitively, the name the subclass passes.
 */
using System;
using System.Linq;

namespace Toggling {
    public abstract class CommandLineBasedIncompleteFeature {
        public bool IsEnabled { get; }

        protected CommandLineBasedIncompleteFeature(string name) {
            IsEnabled = Environment.GetCommandLineArgs().Contains(name);
        }
    }
}
