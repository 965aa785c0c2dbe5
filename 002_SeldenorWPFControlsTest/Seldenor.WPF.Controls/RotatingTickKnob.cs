using System;

namespace Seldenor.WPF.Controls {
    /// <summary>
    /// A knob that turns in whole-degree steps. Its value counts the steps and wraps within
    /// MinModulo..MaxModulo: one step past the maximum gives the minimum, and one step below the
    /// minimum gives the maximum. KnobTurned carries the value on each step.
    /// </summary>
    public class RotatingTickKnob : RotatingKnob {
        public RotatingTickKnob() {
            MinModulo = -180;
            MaxModulo = 180;
        }

        public int MinModulo { get; set; }

        public int MaxModulo { get; set; }

        public int Value { get; private set; }

        protected override void Turn(double angle) {
            // The shortest way round from the pointer to the mouse, in -180..179 whole degrees:
            // the mouse crossing straight down jumps from 180 to -180 degrees, a small turn.
            int steps = ((int)Math.Round(angle - Angle) % 360 + 540) % 360 - 180;

            int direction = Math.Sign(steps);
            for (int i = 0; i != steps; i += direction) {
                Angle += direction;
                Value += direction;
                if (Value > MaxModulo) Value = MinModulo;
                if (Value < MinModulo) Value = MaxModulo;
                OnKnobTurned(Value);
            }
        }
    }
}
