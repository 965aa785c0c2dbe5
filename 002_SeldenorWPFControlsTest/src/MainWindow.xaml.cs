/*
 * Shows each of two knobs' turned value as text in its own text block.
 */
using System.Windows;
using System.Windows.Controls;

namespace Seldenor.WPF.ControlsTest {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();

            // Subscribed after InitializeComponent, which assigns the named knob and text block
            // fields.
            KnobContinuous.KnobTurned += (sender, e) => {
                textBlock.Text = e.Value.ToString();
            };

            KnobTick.KnobTurned += (sender, e) => {
                textBlock1.Text = e.Value.ToString();
            };
        }
    }
}
