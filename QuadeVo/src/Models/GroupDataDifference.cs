/*
 * A named group of setting comparison results between two devices.
 */
namespace QuadeVo.Models;

public class GroupDataDifference
{
    public string Name { get; set; } = string.Empty;
    public List<SettingDataDifference> SettingDatas { get; set; } = new List<SettingDataDifference>();
}
