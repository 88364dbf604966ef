using FileHandlerService.Models;

namespace FileHandlerService.Interface
{
    /// <summary>
    /// Loads a setting file, either XML or INI, into a device model ready for comparison or output.
    /// </summary>
    public interface ISettingFileConvertorService
    {
        /// <summary>
        /// This method is for convert xml to setting object.
        /// </summary>
        /// <param name="filePath">Path of the xml file</param>
        /// <returns>Device object</returns>
        DeviceData ConvertXmlToObject(string filePath);

        /// <summary>
        /// This method is for convert ini to setting object.
        /// </summary>
        /// <param name="filePath">Path of the ini file</param>
        /// <returns>Device object</returns>
        DeviceData ConvertIniToObject(string filePath);
    }
}
