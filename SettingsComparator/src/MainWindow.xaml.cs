using System.Windows;

namespace SettingsComparator;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    public MainWindow()
    {
        // Builds the XAML content, including SettingsComparatorView, which resolves its own view
        // model.
        InitializeComponent();
    }
}
