/*
 * Extends a setting comparison result with a nested list of further setting comparisons.
 */
namespace QuadeVo.Models;

public class SettingInfoDataDifference : SettingDataDifference
{
    public List<SettingDataDifference> SettingInfoDatas { get; set; } = new List<SettingDataDifference>();
}
