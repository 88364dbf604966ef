using Microsoft.Extensions.DependencyInjection;
using SettingsComparator.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace SettingsComparator.Views;

/// <summary>
/// Interaction logic for SettingsComparatorView.xaml
/// </summary>
public partial class SettingsComparatorView : UserControl
{
    public SettingsComparatorView()
    {
        InitializeComponent();
        // Singleton registration means every instance of this view shares one view model.
        DataContext = App.Services.GetRequiredService<SettingsComparatorViewModel>();
    }

    /// <summary>
    /// WPF has no command for LostFocus, so the page box hands itself to the view model's command
    /// here.
    /// </summary>
    private void CurrentPageTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        ((SettingsComparatorViewModel)DataContext).CurrentPageLostFocusCommand.Execute(sender);
    }
}
