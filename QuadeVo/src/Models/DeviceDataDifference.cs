/*
 * Records the names of two compared devices and the group-level comparison results between them.
 */
namespace QuadeVo.Models;

public class DeviceDataDifference
{
    public string DeviceName1 { get; set; } = string.Empty;
    public string DeviceName2 { get; set; } = string.Empty;
    public List<GroupDataDifference> GroupDatas { get; set; } = new List<GroupDataDifference>();
}
