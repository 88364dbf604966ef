/*
 * Declares comparing two DeviceData objects into one DeviceDataDifference result.
 */
using AlveTro.Models;

namespace AlveTro.Interface
{
    public interface ICompareSchemaService
    {
        DeviceDataDifference Compare(DeviceData deviceData1, DeviceData deviceData2);
    }
}
