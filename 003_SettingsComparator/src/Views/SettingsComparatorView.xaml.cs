using Microsoft.Extensions.DependencyInjection;
using SettingsComparator.ViewModels;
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
}
