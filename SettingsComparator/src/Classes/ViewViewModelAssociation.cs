using Microsoft.Win32;
using SettingsComparator.Interfaces;
using SettingsComparator.ViewModels;
using SettingsComparator.Views;

namespace SettingsComparator.Classes
{
    public class ViewViewModelAssociation : IViewViewModelAssociation
    {
        private const string ImportFilter =
            "Setting Files (*.tls;*.lps;*.tps;*.sps)|*.tls;*.lps;*.tps;*.sps";

        // The order is read back through FilterIndex: 1 CSV, 2 XLSX, 3 HTML, 4 PDF, 5 XML.
        private const string ExportFilter =
            "CSV (*.csv)|*.csv|Excel (*.xlsx)|*.xlsx|HTML (*.html)|*.html|PDF (*.pdf)|*.pdf|XML (*.xml)|*.xml";

        private ProgressWindow? _progressWindow;

        public string ImportFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Filter = ImportFilter
            };

            return openFileDialog.ShowDialog() == true ? openFileDialog.FileName : "";
        }

        public SaveFileDialog ExportFile(string title)
        {
            // No file name is preset, so a cancel leaves FileName as "".
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Title = title,
                Filter = ExportFilter,
                FilterIndex = 1
            };
            saveFileDialog.ShowDialog();

            return saveFileDialog;
        }

        public void OpenProgressWindow(ProgressWindowViewModel progressWindowViewModel)
        {
            // Show, not ShowDialog: the export runs after this call returns.
            _progressWindow = new ProgressWindow(progressWindowViewModel);
            _progressWindow.Show();
        }

        public void CloseProgessWindow()
        {
            _progressWindow?.Close();
            _progressWindow = null;
        }
    }
}
