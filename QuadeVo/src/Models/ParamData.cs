/*
 * A single parameter entry with a name, caption, key, value, display sequence and invalid flag; ID
 * and Sequence default to 1.
 */
namespace QuadeVo.Models;

public class ParamData
{
    public int ID { get; set; } = 1;
    public string Name { get; set; } = string.Empty;
    public string Caption { get; set; } = string.Empty;
    public int Sequence { get; set; } = 1;
    public string Key { get; set; } = string.Empty;
    public string Value { get; set; } = string.Empty;
    public bool IsInvalid { get; set; } = false;
}
