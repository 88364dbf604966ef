/*
 * Compares one parameter across two devices. Each side keeps its own value and invalid flag,
 * alongside a difference flag and a display sequence.
 */
namespace QuadeVo.Models;

public class ParamDataDifference
{
    public string Name { get; set; } = string.Empty;
    public string Value1 { get; set; } = string.Empty;
    public string Value2 { get; set; } = string.Empty;
    public bool IsDifference { get; set; } = false;
    public int Sequence { get; set; }
    public bool IsInvalid1 { get; set; } = false;
    public bool IsInvalid2 { get; set; } = false;
}
