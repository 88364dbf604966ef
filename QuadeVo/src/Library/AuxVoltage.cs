/*
 * Turns one auxiliary-voltage setting line into a value with its unit and hands it to the
 * inherited SettingObject parser with a fixed display position. ParseKVP prefixes the caller's
 * name to the parameter, applies the alias table, picks a formatter by the name's suffix and then
 * looks up the position in paramList. A value may hold several elements, split and rejoined by the
 * ExtensionMethods helpers. Each element that fails to parse is replaced with "Invalid" and sets
 * the inherited Invalid flag, while the remaining elements of the same value are still formatted.
 * The constructor fills both tables before any parsing.
 */
using System.Globalization;
using System.Xml;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library;

public class AuxVoltage : SettingObject
{
    /* csharpier-ignore-start */
    public Dictionary<string, int> paramList = new Dictionary<string, int>();
    public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
    public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
    string ActualName = string.Empty;
    public AuxVoltage(string name, string actualName, int id = 1) : base(name, id)
    {
        this.AddParamList();
        this.AlterParamList();
        this.ActualName = actualName;
    }

    public void AddParamList()
    {
        // Positions run 1 to 14 for the DSHD1 names and 15 to 28 for the DSHD2 names, in the order
        // added; for example DSHD2_AUX_V_TP gets 16.
        int id = 0;
        this.paramList.Add("DSHD1_AUX_V_NAME", ++id);
        this.paramList.Add("DSHD1_AUX_V_TP", ++id);
        this.paramList.Add("DSHD1_AUX_V_FMINIMUM", ++id);
        this.paramList.Add("DSHD1_AUX_V_FMAXIMUM", ++id);
        this.paramList.Add("DSHD1_AUX_V_PKUP_CNT_THRESHOLD", ++id);
        this.paramList.Add("DSHD1_AUX_V_NOMINAL_RATIO_ENAB", ++id);
        this.paramList.Add("DSHD1_AUX_V_NOMINAL_RATIO_PICKUP", ++id);
        this.paramList.Add("DSHD1_AUX_V_FUND_RATIO_ENAB", ++id);
        this.paramList.Add("DSHD1_AUX_V_FUND_RATIO_PICKUP", ++id);
        this.paramList.Add("DSHD1_AUX_V_TOTAL_SHD_ENAB", ++id);
        this.paramList.Add("DSHD1_AUX_V_TOTAL_SHD_PICKUP", ++id);
        this.paramList.Add("DSHD1_AUX_V_OPD_ENAB", ++id);
        this.paramList.Add("DSHD1_AUX_V_DURATION", ++id);
        this.paramList.Add("DSHD1_AUX_V_OPD_THRESHOLD", ++id);

        this.paramList.Add("DSHD2_AUX_V_NAME", ++id);
        this.paramList.Add("DSHD2_AUX_V_TP", ++id);
        this.paramList.Add("DSHD2_AUX_V_FMINIMUM", ++id);
        this.paramList.Add("DSHD2_AUX_V_FMAXIMUM", ++id);
        this.paramList.Add("DSHD2_AUX_V_PKUP_CNT_THRESHOLD", ++id);
        this.paramList.Add("DSHD2_AUX_V_NOMINAL_RATIO_ENAB", ++id);
        this.paramList.Add("DSHD2_AUX_V_NOMINAL_RATIO_PICKUP", ++id);
        this.paramList.Add("DSHD2_AUX_V_FUND_RATIO_ENAB", ++id);
        this.paramList.Add("DSHD2_AUX_V_FUND_RATIO_PICKUP", ++id);
        this.paramList.Add("DSHD2_AUX_V_TOTAL_SHD_ENAB", ++id);
        this.paramList.Add("DSHD2_AUX_V_TOTAL_SHD_PICKUP", ++id);
        this.paramList.Add("DSHD2_AUX_V_OPD_ENAB", ++id);
        this.paramList.Add("DSHD2_AUX_V_DURATION", ++id);
        this.paramList.Add("DSHD2_AUX_V_OPD_THRESHOLD", ++id);
    }

    public void AlterParamList()
    {
        // Maps names read from the file onto names found in paramList, so the OPER_MINUTE variants
        // share display positions and formatting with the OPD names.
        this.alterParamList.Add("DSHD1_AUX_V_OPER_MINUTE_ENAB", "DSHD1_AUX_V_OPD_ENAB");
        this.alterParamList.Add("DSHD2_AUX_V_OPER_MINUTE_ENAB", "DSHD2_AUX_V_OPD_ENAB");
        this.alterParamList.Add("DSHD1_AUX_V_OPER_MINUTE_PICKUP", "DSHD1_AUX_V_OPD_THRESHOLD");
        this.alterParamList.Add("DSHD2_AUX_V_OPER_MINUTE_PICKUP", "DSHD2_AUX_V_OPD_THRESHOLD");
    }

    public override void ParseKVP(string kvp, string name, int seq = 1)
    {
        string[] arr = kvp.Split('=');
        string param = arr[0].Trim();
        if (!string.IsNullOrEmpty(param))
        {
            // Table keys match only when name, '_' and the file's parameter together equal a key,
            // e.g. name "DSHD1_AUX_V" with "TP" gives "DSHD1_AUX_V_TP". An empty parameter is left
            // unprefixed.
            param = name + "_" + param;
        }
        string val = arr.Count() > 1 ? arr[1].Trim() : "";
        // Aliasing must come before the suffix checks. DSHD1_AUX_V_OPER_MINUTE_PICKUP would
        // otherwise be formatted as a percentage, but once mapped to DSHD1_AUX_V_OPD_THRESHOLD it
        // gets the operations unit.
        if (alterParamList.ContainsKey(param))
        {
            param = alterParamList[param];
            kvp = param + "=" + val;
        }
        // A _NAME value stays plain text and is only trimmed. The line is still rebuilt so the
        // base parser receives the prefixed name.
        if (param.EndsWith("_NAME"))
        {
            kvp = param + "=" + val;
        }
        else if (param.EndsWith("_TP"))
        {
            // Splitting and rejoining are paired in every branch, so each element of a
            // multi-element value is formatted on its own and then put back together.
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                float num = 0;
                // Parsing uses the invariant culture and allows thousands separators. Example:
                // "1.23456" rounds to 1.235, is printed as "1.235", is passed through
                // CommonLib.RemoveUnwantedZeros and gets the suffix " s".
                if (!float.TryParse(valuelist[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                num = (float)Math.Round(num, 3);
                valuelist[i] = CommonLib.RemoveUnwantedZeros(decimal.Parse(num.ToString("0.000"))) + " s";
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        else if (param.EndsWith("FMINIMUM") || param.EndsWith("FMAXIMUM"))
        {
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                int num = 0;
                // Frequencies must be whole numbers: "50" becomes "50 Hz", while "50.5" fails
                // int.TryParse and becomes "Invalid".
                if (!int.TryParse(valuelist[i], out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                valuelist[i] = num + " Hz";
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        else if (param.EndsWith("PKUP_CNT_THRESHOLD"))
        {
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                int num = 0;
                if (!int.TryParse(valuelist[i], out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                // Reprinting the parsed number normalises the text, e.g. "+5" or "05" becomes "5".
                valuelist[i] = num.ToString();
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        else if (param.EndsWith("ENAB"))
        {
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                int num = 0;
                // The parse only rejects non-integers. The switch below then compares the original
                // text, so "1" becomes "Enabled", while "0", "2" or "01" all become "Disabled".
                if (!int.TryParse(valuelist[i], out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                switch (valuelist[i])
                {
                    case "0":
                        valuelist[i] = "Disabled";
                        continue;
                    case "1":
                        valuelist[i] = "Enabled";
                        continue;
                    default:
                        valuelist[i] = "Disabled";
                        continue;
                }
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        else if (param.EndsWith("PICKUP"))
        {
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                float num = 0;
                // The number is rounded to one decimal before printing. Example: "12.34" rounds to
                // 12.3, is printed as "12.3", is passed through CommonLib.RemoveUnwantedZeros and
                // gets the suffix " %".
                if (!float.TryParse(valuelist[i], out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                num = (float)Math.Round(num, 1);
                valuelist[i] = CommonLib.RemoveUnwantedZeros(decimal.Parse(num.ToString("0.0"))) + " %";
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        else if (param.EndsWith("OPD_THRESHOLD"))
        {
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                int num = 0;
                if (!int.TryParse(valuelist[i], out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                // The unit depends only on whether Device.FileVersion equals "401": "5" becomes "5
                // operations/minute" in that case and "5 operations/duration" otherwise.
                if (Device.FileVersion == "401")
                    valuelist[i] = num + " operations/minute";
                else
                    valuelist[i] = num + " operations/duration";
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        else if (param.EndsWith("DURATION"))
        {
            List<string> valuelist = ExtensionMethods.ExtensionMethods.SplitParamValue(val);
            for (int i = 0; i < valuelist.Count; i++)
            {
                int num = 0;
                if (!int.TryParse(valuelist[i], out num))
                {
                    valuelist[i] = "Invalid";
                    Invalid = true;
                    continue;
                }
                // "15" becomes "15 minute"; the unit text is the same for every value.
                valuelist[i] = num + " minute";
            }
            string newVal = ExtensionMethods.ExtensionMethods.JoinParamValues(valuelist);
            kvp = param + "=" + newVal;
        }
        // Names in paramNoDisplayList are dropped only after formatting, so any Invalid mark they
        // set still stands.
        if (paramNoDisplayList.ContainsKey(param)) return;
        // Names missing from paramList fall back to position 1, including any name whose prefix or
        // alias did not produce a known key.
        seq = paramList.ContainsKey(param) ? paramList[param] : 1;
        // The two-argument base overload receives the rebuilt line, and the name argument is not
        // passed further.
        base.ParseKVP(kvp, seq);
    }

    public override void FormatXml(XmlElement e)
    {
        base.FormatXml(e);
    }
    /* csharpier-ignore-end */
}
