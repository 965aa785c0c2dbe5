using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Seldenor.WPF.Controls {
    /// <summary>
    /// A round knob turned by dragging it with the mouse. Its angle is in degrees, clockwise from
    /// straight up, and follows the mouse continuously; KnobTurned carries it on each move.
    /// </summary>
    public class RotatingKnob : FrameworkElement {
        public RotatingKnob() {
            Width = 60;
            Height = 60;
        }

        /// <summary>
        /// The angle the pointer is drawn at.
        /// </summary>
        protected double Angle { get; set; }

        public event EventHandler<KnobTurnedEventArgs> KnobTurned;

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonDown(e);
            CaptureMouse();
            TurnTo(e.GetPosition(this));
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (IsMouseCaptured) TurnTo(e.GetPosition(this));
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonUp(e);
            ReleaseMouseCapture();
        }

        /// <summary>
        /// Turns the knob to the angle of the mouse around the knob's centre.
        /// </summary>
        private void TurnTo(Point mouse) {
            double x = mouse.X - ActualWidth / 2;
            double y = mouse.Y - ActualHeight / 2;
            // Atan2 of (x, -y) gives 0 straight up and grows clockwise, as screen y grows downwards.
            Turn(Math.Atan2(x, -y) * 180 / Math.PI);
            InvalidateVisual();
        }

        /// <summary>
        /// Takes the new angle of the mouse; this knob points there and reports it.
        /// </summary>
        protected virtual void Turn(double angle) {
            Angle = angle;
            OnKnobTurned(angle);
        }

        protected void OnKnobTurned(double value) {
            var handler = KnobTurned;
            if (handler != null) handler(this, new KnobTurnedEventArgs(value));
        }

        protected override void OnRender(DrawingContext drawingContext) {
            double radius = Math.Min(ActualWidth, ActualHeight) / 2;
            var centre = new Point(ActualWidth / 2, ActualHeight / 2);
            double radians = Angle * Math.PI / 180;
            var tip = new Point(centre.X + Math.Sin(radians) * radius * 0.8, centre.Y - Math.Cos(radians) * radius * 0.8);

            drawingContext.DrawEllipse(Brushes.LightGray, new Pen(Brushes.DimGray, 2), centre, radius - 1, radius - 1);
            drawingContext.DrawLine(new Pen(Brushes.Black, 3), centre, tip);
        }
    }
}
