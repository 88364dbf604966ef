/*
 * Declares an empty view-model class that defines no properties, state or behavior.
 */
namespace SettingsComparator.ViewModels
{
    public class MainWindowViewModel
    {

    }
}
