/*
 * Passes comment-group setting lines to the inherited SettingObject parser and marks a group value
 * invalid when it is empty. Only "GROUP" has a table position, and every name ends up with
 * sequence 1.
 */
using System.Xml;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library;

public class Comments : SettingObject
{
    /* csharpier-ignore-start */
    public Dictionary<string, int> paramList = new Dictionary<string, int>();
    public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

    public Comments(string name, int id = 1) : base(name, id)
    {
        this.AddParamList();
        this.ParamNoDisplayList();
    }

    private void AddParamList()
    {
        int id = 0;
        this.paramList.Add("GROUP", ++id);
    }

    public void ParamNoDisplayList()
    {
    }

    public override void ParseKVP(string kvp, int seq = 1)
    {
        string[] arr = kvp.Split('=');
        string param = arr[0].Trim();
        string val = arr.Count() > 1 ? arr[1].Trim() : "";
        // Only names ending in "GROUP_" are checked. An empty value there becomes "Invalid" and
        // sets the inherited Invalid flag.
        if (param.EndsWith("GROUP_"))
        {
            if (string.IsNullOrEmpty(val))
            {
                val = "Invalid";
                this.Invalid = true;
            }
            kvp = param + "=" + val;
        }
        if (paramNoDisplayList.ContainsKey(param)) return;
        seq = paramList.ContainsKey(param) ? paramList[param] : 1;
        base.ParseKVP(kvp, seq);
    }

    public override void FormatXml(XmlElement e)
    {
        base.FormatXml(e);
    }

    /* csharpier-ignore-end */
}
