/*
 * A named group of setting entries within one device's data.
 */
namespace QuadeVo.Models;

public class GroupData
{
    public string Name { get; set; } = string.Empty;
    public List<SettingData> SettingDatas { get; set; } = new List<SettingData>();
}
