/*
 * Builds the window from its markup, then binds it to a progress view model the caller creates and
 * keeps updating.
 */
using System.Windows;
using SettingsComparator.ViewModels;

namespace SettingsComparator.Views
{
    /// <summary>
    /// Interaction logic for ProgressWindow.xaml
    /// </summary>
    public partial class ProgressWindow : Window
    {
        public ProgressWindow(ProgressWindowViewModel progressWindowViewModel)
        {
            InitializeComponent();
            DataContext = progressWindowViewModel;
        }

    }
}
