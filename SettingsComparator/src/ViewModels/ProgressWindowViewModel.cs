/*
 * Exposes progress state for binding: each property setter calls SetProperty, which stores the
 * value and raises a change notification only when it differs. UpdateProgressValue is the one
 * member that sets two properties together, moving the numeric value and its text onto the
 * application's dispatcher thread. It can therefore be called from a background worker.
 * ImportDialogHeader and ImportedText are only ever set by callers.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows;

namespace SettingsComparator.ViewModels
{
    public class ProgressWindowViewModel : ObservableRecipient
    {
        private string _importdialogheader;
        public string ImportDialogHeader
        {
            get { return _importdialogheader; }
            set { SetProperty(ref _importdialogheader, value); }
        }
        private double _progressvalue;
        public double ProgressValue
        {
            get { return _progressvalue; }
            set { SetProperty(ref _progressvalue, value); }
        }
        private string _importedtext;

        public string ImportedText
        {
            get { return _importedtext; }
            set { SetProperty(ref _importedtext, value); }
        }

        private string _importpercentage;

        public string ImportPercentage
        {
            get { return _importpercentage; }
            set { SetProperty(ref _importpercentage, value); }
        }

        /// <summary>
        /// Starts at zero with empty percentage text, while the header and imported text stay null
        /// until assigned.
        /// </summary>
        public ProgressWindowViewModel()
        {
            ProgressValue = 0;
            ImportPercentage = "";
        }

        public void UpdateProgressValue(double value)
        {
            // Invoke blocks the caller until the UI thread has run the update, so bound controls
            // change on their own thread; it needs Application.Current to exist.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ProgressValue = value;
                // No percent sign is added and the current culture formats it, so 42.5 becomes
                // "42.5".
                ImportPercentage = value.ToString(); // Update the text based on progress value
            });
        }

    }
}
