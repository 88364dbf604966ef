/*
 * Declares two methods, each turning a file path into DeviceData.
 */
using AlveTro.Models;

namespace AlveTro.Interface
{
    public interface ISettingFileConvertorService
    {
        DeviceData ConvertXmlToObject(string filePath);
        DeviceData ConvertIniToObject(string filePath);
    }
}
