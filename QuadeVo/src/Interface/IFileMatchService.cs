/*
 * Contract for comparing two INI settings files given by their paths.
 */
using QuadeVo.Models;

namespace QuadeVo.Interface
{
    public interface IFileMatchService
    {
        DeviceDataDifference FileCompare(string iniFilePath1, string iniFilePath2);

    }
}
