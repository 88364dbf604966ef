/*
 * Contract for comparing two DeviceData objects and returning their differences.
 */
using FileHandlerService.Models;

namespace FileHandlerService.Interface
{
    public interface ICompareSchemaService
    {
        DeviceDataDifference Compare(DeviceData deviceData1, DeviceData deviceData2);
    }
}
