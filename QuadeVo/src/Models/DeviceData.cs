/*
 * Holds one device's named settings, organised as a list of groups.
 */
namespace QuadeVo.Models;

public class DeviceData
{
    public string Name { get; set; } = string.Empty;
    public List<GroupData> GroupDatas { get; set; } = new List<GroupData>();
}
