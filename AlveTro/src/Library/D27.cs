using AlveTro.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace AlveTro.Library
{
    public class D27 : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        private string ActualName = string.Empty;

        public D27(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        private void AddParamList()
        {
            int i = 0;
            paramList.Add("D27_1_MAIN_ENAB", ++i);
            paramList.Add("D27_1_MAIN_GATE_SWITCH", ++i);
            paramList.Add("D27_1_MAIN_PKUP_LVL", ++i);
            paramList.Add("D27_1_MAIN_PKUP_DLY", ++i);
            paramList.Add("D27_2_MAIN_ENAB", ++i);
            paramList.Add("D27_2_MAIN_GATE_SWITCH", ++i);
            paramList.Add("D27_2_MAIN_PKUP_LVL", ++i);
            paramList.Add("D27_2_MAIN_PKUP_DLY", ++i);
            paramList.Add("D27_1_AUX_ENAB", ++i);
            paramList.Add("D27_1_AUX_GATE_SWITCH", ++i);
            paramList.Add("D27_1_AUX_PKUP_LVL", ++i);
            paramList.Add("D27_1_AUX_PKUP_DLY", ++i);
            paramList.Add("D27_2_AUX_ENAB", ++i);
            paramList.Add("D27_2_AUX_GATE_SWITCH", ++i);
            paramList.Add("D27_2_AUX_PKUP_LVL", ++i);
            paramList.Add("D27_2_AUX_PKUP_DLY", ++i);
            paramList.Add("D27_1_ENAB", ++i);
            paramList.Add("D27_1_GATE_SWITCH", ++i);
            paramList.Add("D27_1_PKUP_LVL", ++i);
            paramList.Add("D27_1_PKUP_DLY", ++i);
            paramList.Add("D27_2_ENAB", ++i);
            paramList.Add("D27_2_GATE_SWITCH", ++i);
            paramList.Add("D27_2_PKUP_LVL", ++i);
            paramList.Add("D27_2_PKUP_DLY", ++i);
        }

        private void AlterParamList()
        {
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var parts = kvp.Split('=');
            var paramName = parts[0].Trim();
            if (!string.IsNullOrEmpty(paramName))
            {
                //add name prefix
                paramName = name + "_" + paramName;

            }
            var value = parts.Count() > 1 ? parts[1].Trim() : "";
            if (alterParamList.ContainsKey(paramName))
            {
                paramName = alterParamList[paramName];
                kvp = paramName + "=" + value;
            }

            if (paramName.EndsWith("ENAB"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!int.TryParse(values[i], out var o))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "Disabled";
                                break;
                            case "1":
                                values[i] = "Enabled";
                                break;
                            default:
                                values[i] = "Disabled";
                                break;
                        }

                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("GATE_SWITCH"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!int.TryParse(values[i], out var o))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (values[i])
                        {
                            case "0":
                                values[i] = "OR";
                                break;
                            case "1":
                                values[i] = "AND";
                                break;
                            default:
                                values[i] = "AND";
                                break;
                        }

                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("PKUP_LVL"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 1);
                        values[i] = f.ToString("0.0") + " V";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            else if (paramName.EndsWith("PKUP_DLY"))
            {
                var values = value.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var f))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        f = (float)Math.Round(f, 2);
                        values[i] = f.ToString("0.00") + " s";
                    }
                }
                var val = values.JoinParamValues();
                kvp = paramName + "=" + val;
            }
            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
