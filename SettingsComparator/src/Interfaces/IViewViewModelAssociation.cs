using Microsoft.Win32;
using SettingsComparator.ViewModels;

namespace SettingsComparator.Interfaces
{
    /// <summary>
    /// The dialogs and windows that the view model opens.
    /// </summary>
    public interface IViewViewModelAssociation
    {
        /// <summary>
        /// Shows the open-file dialog and returns the chosen path, or "" on cancel.
        /// </summary>
        string ImportFile();

        /// <summary>
        /// Shows the save dialog and returns it; its FileName is "" on cancel. The filter entries
        /// are 1 CSV, 2 XLSX, 3 HTML, 4 PDF, 5 XML.
        /// </summary>
        SaveFileDialog ExportFile(string title);

        /// <summary>
        /// Shows the progress window without blocking.
        /// </summary>
        void OpenProgressWindow(ProgressWindowViewModel progressWindowViewModel);

        /// <summary>
        /// Closes the progress window opened last.
        /// </summary>
        void CloseProgessWindow();
    }
}
