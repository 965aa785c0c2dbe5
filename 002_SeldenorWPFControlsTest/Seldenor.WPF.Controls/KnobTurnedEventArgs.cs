using System;

namespace Seldenor.WPF.Controls {
    /// <summary>
    /// Carries the value a knob was turned to.
    /// </summary>
    public class KnobTurnedEventArgs : EventArgs {
        public KnobTurnedEventArgs(double value) {
            Value = value;
        }

        public double Value { get; private set; }
    }
}
