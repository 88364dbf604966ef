/*
 * Contract that compares two ini files, given by path, into a DeviceDataDifference.
 */
using FileHandlerService.Models;

namespace FileHandlerService.Interface
{
    public interface IFileMatchService
    {
        DeviceDataDifference FileCompare(string iniFilePath1, string iniFilePath2);
    }
}
