using CommunityToolkit.Mvvm.ComponentModel;

namespace SettingsComparator.Models
{
    /// <summary>
    /// File name, serial number and setting version of both files, read from the Identification
    /// group. The values start as and are reset to "", never null, because the export copies them
    /// into rows whose values are upper-cased.
    /// </summary>
    public class DataHeader : ObservableObject
    {
        private string _file1Name = "";
        private string _file2Name = "";
        private string _file1SerialNo = "";
        private string _file2SerialNo = "";
        private string _file1SettingVersion = "";
        private string _file2SettingVersion = "";

        public string File1Name
        {
            get => _file1Name;
            set => SetProperty(ref _file1Name, value);
        }

        public string File2Name
        {
            get => _file2Name;
            set => SetProperty(ref _file2Name, value);
        }

        public string File1SerialNo
        {
            get => _file1SerialNo;
            set => SetProperty(ref _file1SerialNo, value);
        }

        public string File2SerialNo
        {
            get => _file2SerialNo;
            set => SetProperty(ref _file2SerialNo, value);
        }

        public string File1SettingVersion
        {
            get => _file1SettingVersion;
            set => SetProperty(ref _file1SettingVersion, value);
        }

        public string File2SettingVersion
        {
            get => _file2SettingVersion;
            set => SetProperty(ref _file2SettingVersion, value);
        }

        /// <summary>
        /// Sets all six values back to "".
        /// </summary>
        public void ResetValues()
        {
            File1Name = "";
            File2Name = "";
            File1SerialNo = "";
            File2SerialNo = "";
            File1SettingVersion = "";
            File2SettingVersion = "";
        }
    }
}
