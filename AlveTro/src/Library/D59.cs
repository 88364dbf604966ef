using AlveTro.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace AlveTro.Library
{
    /// <summary>
    /// Parameter set for the overvoltage elements: two stages, each with a main and an auxiliary
    /// input carrying an enable flag, an OR/AND gate selection, a pickup in volts and a delay in
    /// seconds.
    /// </summary>
    public class D59 : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        private string ActualName = string.Empty;

        public D59(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        private void AddParamList()
        {
            int seq = 0;

            paramList.Add("D59_1_MAIN_ENAB", ++seq);
            paramList.Add("D59_1_MAIN_GATESWITCH", ++seq);
            paramList.Add("D59_1_MAIN_PKUP_LVL", ++seq);
            paramList.Add("D59_1_MAIN_PKUP_DLY", ++seq);

            paramList.Add("D59_1_AUX_ENAB", ++seq);
            paramList.Add("D59_1_AUX_GATESWITCH", ++seq);
            paramList.Add("D59_1_AUX_PKUP_LVL", ++seq);
            paramList.Add("D59_1_AUX_PKUP_DLY", ++seq);

            paramList.Add("D59_2_MAIN_ENAB", ++seq);
            paramList.Add("D59_2_MAIN_GATESWITCH", ++seq);
            paramList.Add("D59_2_MAIN_PKUP_LVL", ++seq);
            paramList.Add("D59_2_MAIN_PKUP_DLY", ++seq);

            paramList.Add("D59_2_AUX_ENAB", ++seq);
            paramList.Add("D59_2_AUX_GATESWITCH", ++seq);
            paramList.Add("D59_2_AUX_PKUP_LVL", ++seq);
            paramList.Add("D59_2_AUX_PKUP_DLY", ++seq);

            paramList.Add("D59_1_ENAB", ++seq);
            paramList.Add("D59_1_GATESWITCH", ++seq);
            paramList.Add("D59_1_PKUP_LVL", ++seq);
            paramList.Add("D59_1_PKUP_DLY", ++seq);

            paramList.Add("D59_2_ENAB", ++seq);
            paramList.Add("D59_2_GATESWITCH", ++seq);
            paramList.Add("D59_2_PKUP_LVL", ++seq);
            paramList.Add("D59_2_PKUP_DLY", ++seq);
        }

        private void AlterParamList()
        {
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] sDescription = kvp.Split('=');
            string key = sDescription[0].Trim();
            if (!string.IsNullOrEmpty(key))
                key = name + "_" + key;
            string value = sDescription.Count() > 1 ? sDescription[1].Trim() : "";

            // Renaming happens after the name prefix is added, so entries in alterParamList must
            // use the prefixed form. The renamed key then drives both the suffix checks and the
            // sequence lookup.
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            // None of the suffixes ENAB, GATESWITCH, PKUP_LVL and PKUP_DLY overlaps, so the order
            // of the tests does not matter.
            if (key.EndsWith("ENAB"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    int x;
                    if (!int.TryParse(values[i], out x))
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
                            // Any integer other than 0 or 1 reads as Enabled, unlike D50LS, which
                            // reads it as Disabled.
                            default:
                                values[i] = "Enabled";
                                break;
                        }
                    }
                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            else if (key.EndsWith("GATESWITCH"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    int x;
                    if (!int.TryParse(values[i], out x))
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
                            // Nonzero values other than 1 are shown as AND.
                            default:
                                values[i] = "AND";
                                break;
                        }
                    }
                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            else if (key.EndsWith("PKUP_LVL"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    float x;
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Voltage uses one decimal, for example 110.26 becomes "110.3 V", while
                        // delays keep two.
                        x = (float)Math.Round(x, 1);

                        values[i] = x.ToString("0.0") + " V";
                    }

                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            else if (key.EndsWith("PKUP_DLY"))
            {
                List<string> values = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < values.Count; i++)
                {
                    float x;
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        x = (float)Math.Round(x, 2);

                        values[i] = x.ToString("0.00") + " s";
                    }

                }

                string paramValue = ExtensionMethods.ExtensionMethods.JoinParamValues(values);

                kvp = key + "=" + paramValue;
            }
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Keys absent from the table all get sequence 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }

    /// <summary>
    /// Setting object for the two-stage D59G element. Each stage has an enable flag, a pickup in
    /// volts and a delay in seconds.
    /// </summary>
    public class D59G : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        public string ActualName = string.Empty;
        /// <summary>
        /// The lists are built before ParseKVP can run. ActualName is set after them and is not
        /// used by parsing.
        /// </summary>
        public D59G(string name, string actualName, int id = 1) : base(name, id) 
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            string[] parts = kvp.Split(new char[] { '=' });

            string param = parts[0].Trim();
            if (!string.IsNullOrEmpty(param))
            {
                param = Name + "_" + param;
            }

            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            if (alterParamList.ContainsKey(param))
            {
                param = alterParamList[param];
                kvp = param + "=" + value;
            }

            if (param.EndsWith("ENAB"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    int v = 0;
                    if (!Int32.TryParse(valueList[i], out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled"; break;
                            case "1":
                                valueList[i] = "Enabled"; break;
                            default:
                                // In D59G, any integer other than 0 or 1 is shown as "Disabled",
                                // which differs from D59's default of "Enabled".
                                valueList[i] = "Disabled"; break;
                        }
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("PKUP_LVL"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    if (!Single.TryParse(valueList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        v = (float)Math.Round(v, 1);
                        valueList[i] = v.ToString("0.0") + " V";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }
            else if (param.EndsWith("PKUP_DLY"))
            {
                List<string> valueList = value.SplitParamValue();

                for (int i = 0; i < valueList.Count; i++)
                {
                    float v = 0;
                    if (!Single.TryParse(valueList[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        v = (float)Math.Round(v, 2);
                        valueList[i] = v.ToString("0.00") + " s";
                    }
                }
                string param_value = valueList.JoinParamValues();
                kvp = param + "=" + param_value;
            }

            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp,seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);

        }

        /// <summary>
        /// Positions run from 1 to 6, with stage 1 before stage 2. Calling this method a second
        /// time throws on the duplicate keys.
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;

            paramList.Add("D59G_1_ENAB", ++seq);
            paramList.Add("D59G_1_PKUP_LVL", ++seq);
            paramList.Add("D59G_1_PKUP_DLY", ++seq);
            
            paramList.Add("D59G_2_ENAB", ++seq);
            paramList.Add("D59G_2_PKUP_LVL", ++seq);
            paramList.Add("D59G_2_PKUP_DLY", ++seq);
        }

        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {

        }
    }
}
