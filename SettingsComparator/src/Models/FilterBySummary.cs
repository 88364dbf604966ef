using CommunityToolkit.Mvvm.ComponentModel;

namespace SettingsComparator.Models
{
    /// <summary>
    /// Row counts per non-identical category, shown beside the grid filter. One shared instance is
    /// changed in place, so each property raises PropertyChanged.
    /// </summary>
    public class FilterBySummary : ObservableObject
    {
        private int _changed;
        private int _added;
        private int _removed;
        private int _invalid;

        public int Changed
        {
            get => _changed;
            set => SetProperty(ref _changed, value);
        }

        public int Added
        {
            get => _added;
            set => SetProperty(ref _added, value);
        }

        public int Removed
        {
            get => _removed;
            set => SetProperty(ref _removed, value);
        }

        public int Invalid
        {
            get => _invalid;
            set => SetProperty(ref _invalid, value);
        }
    }
}
