/*
 * A setting's comparison result, holding parameter-by-parameter differences between two devices.
 */
namespace QuadeVo.Models;

public class SettingDataDifference
{
    public string ID { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public List<ParamDataDifference> ParamDatas { get; set; } = new List<ParamDataDifference>();
}
