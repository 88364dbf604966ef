/*
 * Assigns analog channel settings a display position and passes them to the inherited
 * SettingObject parser. A setting is dropped when its position is larger than the number of
 * entries in Device.vAnalogInputs. The constructor fills the two name-to-position tables that
 * ParseKVP reads. The alias and hidden-name tables start empty and are only read.
 */
using System.Xml;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library;

public class AnalogInputs : SettingObject
{
    /* csharpier-ignore-start */
    public Dictionary<string, int> paramList = new Dictionary<string, int>();
    /// <summary>
    /// Holds the same 18 names in the same order as paramList. ParseKVP uses it only to compare a
    /// name's position with the analog input count, while paramList supplies the sequence that is
    /// passed on.
    /// </summary>
    public Dictionary<string, int> sequenceList = new Dictionary<string, int>();
    public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
    public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

    public AnalogInputs(string name, int id = 1) : base(name, id)
    {
        // Both tables must be filled before any ParseKVP call, because a name that isn't found
        // falls back to position 1.
        this.AddParamList();
        this.CheckAnalogSquenceList();
    }

    public override void ParseKVP(string kvp, int seq = 1)
    {
        string[] arr = kvp.Split('=');
        string param = arr[0].Trim();
        // Only the text between the first and second '=' is kept as the value, and a line without
        // '=' gets an empty value.
        string val = arr.Count() > 1 ? arr[1].Trim() : "";
        if (alterParamList.ContainsKey(param))
        {
            param = alterParamList[param];
            // The line is rebuilt only for an alias; otherwise the original untrimmed text goes to
            // the base parser.
            kvp = param + "=" + val;
        }
        if (paramNoDisplayList.ContainsKey(param)) return;
        // Example: "IA1" is the seventh name added, so it gets sequence 7, and an unknown name
        // gets 1.
        seq = paramList.ContainsKey(param) ? paramList[param] : 1;
        var analogSeq = sequenceList.ContainsKey(param) ? sequenceList[param] : 1;
        // "IA1" has position 7, so it is passed on only when Device.vAnalogInputs holds at least 7
        // entries; unknown names use position 1 and need at least one entry.
        if (Device.vAnalogInputs.Count >= analogSeq)
            base.ParseKVP(kvp, seq);
    }

    public override void FormatXml(XmlElement e)
    {
        base.FormatXml(e);
    }

    public void AddParamList()
    {
        int id = 0;
        // Pre-increment numbers the entries from 1 in insertion order, so reordering these lines
        // changes each name's sequence.
        this.paramList.Add("MAIN_VA", ++id);
        this.paramList.Add("MAIN_VB", ++id);
        this.paramList.Add("MAIN_VC", ++id);
        this.paramList.Add("AUX_VA", ++id);
        this.paramList.Add("AUX_VB", ++id);
        this.paramList.Add("AUX_VC", ++id);
        this.paramList.Add("IA1", ++id);
        this.paramList.Add("IB1", ++id);
        this.paramList.Add("IC1", ++id);
        this.paramList.Add("IA2", ++id);
        this.paramList.Add("IB2", ++id);
        this.paramList.Add("IC2", ++id);
        this.paramList.Add("IA3", ++id);
        this.paramList.Add("IB3", ++id);
        this.paramList.Add("IC3", ++id);
        this.paramList.Add("IA4", ++id);
        this.paramList.Add("IB4", ++id);
        this.paramList.Add("IC4", ++id);
    }

    public void CheckAnalogSquenceList()
    {
        int id = 0;
        this.sequenceList.Add("MAIN_VA", ++id);
        this.sequenceList.Add("MAIN_VB", ++id);
        this.sequenceList.Add("MAIN_VC", ++id);
        this.sequenceList.Add("AUX_VA", ++id);
        this.sequenceList.Add("AUX_VB", ++id);
        this.sequenceList.Add("AUX_VC", ++id);
        this.sequenceList.Add("IA1", ++id);
        this.sequenceList.Add("IB1", ++id);
        this.sequenceList.Add("IC1", ++id);
        this.sequenceList.Add("IA2", ++id);
        this.sequenceList.Add("IB2", ++id);
        this.sequenceList.Add("IC2", ++id);
        this.sequenceList.Add("IA3", ++id);
        this.sequenceList.Add("IB3", ++id);
        this.sequenceList.Add("IC3", ++id);
        this.sequenceList.Add("IA4", ++id);
        this.sequenceList.Add("IB4", ++id);
        this.sequenceList.Add("IC4", ++id);
    }

    public void ParamNoDisplayList()
    {
    }

    public void AlterParamList()
    {
    }

    /* csharpier-ignore-end */
}
