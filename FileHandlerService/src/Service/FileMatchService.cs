/*
 * Loads two setting files into DeviceData, choosing the XML or INI converter by whether each path
 * contains ".xml" or ".tls". It then passes both to the comparison service when both have group
 * lists and the schema check passes. An empty path returns an empty difference without reading
 * anything, and exceptions are written to the console and rethrown.
 */
using FileHandlerService.Interface;
using FileHandlerService.Models;

namespace FileHandlerService.Service
{
    public class FileMatchService : IFileMatchService
    {
        public ISettingFileConvertorService settingFileConvertor;
        public ISchemaValidatorService schemaValidator;
        public ICompareSchemaService compareSchema;

        /// <summary>
        /// The dependencies are created directly here, and because the fields are public a caller
        /// can replace them before calling FileCompare.
        /// </summary>
        public FileMatchService()
        {
            settingFileConvertor = new SettingFileConvertorService();
            schemaValidator = new SchemaValidatorService();
            compareSchema = new CompareSchemaService();
        }

        public DeviceDataDifference FileCompare(string filePath1, string filePath2)
        {
            DeviceDataDifference diffData = new();
            if (string.IsNullOrEmpty(filePath1) || string.IsNullOrEmpty(filePath2))
            {
                return diffData;
            }
            try
            {
                DeviceData? deviceData1 = new();
                DeviceData? deviceData2 = new();
                if (filePath1.Contains(".xml"))
                {
                    // The as cast yields null if the converter returns another type, and a null
                    // here makes the GroupDatas check below throw.
                    deviceData1 = settingFileConvertor.ConvertXmlToObject(filePath1) as DeviceData;

                }
                // Both checks run, so a path containing both ".xml" and ".tls" ends with the INI
                // result, and a path containing neither keeps the empty DeviceData created above.
                if (filePath1.Contains(".tls"))
                {
                    deviceData1 = settingFileConvertor.ConvertIniToObject(filePath1) as DeviceData;
                }
                if (filePath2.Contains(".xml"))
                {
                    deviceData2 = settingFileConvertor.ConvertXmlToObject(filePath2) as DeviceData;
                }
                if (filePath2.Contains(".tls"))
                {
                    deviceData2 = settingFileConvertor.ConvertIniToObject(filePath2) as DeviceData;
                }
                // The && short-circuits, so the validator runs only when both devices have group
                // lists; otherwise the empty difference is returned.
                if (deviceData1!.GroupDatas != null
                    && deviceData2!.GroupDatas != null
                    && schemaValidator.ValidateSchemaAsync())
                {
                    diffData = compareSchema.Compare(deviceData1, deviceData2);
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }
            return diffData;
        }
    }
}
