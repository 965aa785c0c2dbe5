using System.Windows;

namespace Seldenor.WPF.ControlsTest {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
    }
}
