/*
 * A setting entry with a string ID, a name and its list of parameters.
 */
namespace QuadeVo.Models;

public class SettingData
{
    public string ID { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public List<ParamData> ParamDatas { get; set; } = new List<ParamData>();
}
