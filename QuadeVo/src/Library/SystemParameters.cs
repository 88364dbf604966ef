/*
 * Parses [SPROSYS] lines: each key gets the section-name prefix, and phase rotation and CT and PT
 * ratio values are rewritten into readable text before SettingObject stores the line with a
 * sequence from paramList. A value that fails to parse is stored as Invalid and also sets the
 * whole object's Invalid flag. The constructor builds paramList, so sequences resolve from the
 * first call.
 */
namespace QuadeVo.Library
{
    /// <summary>
    /// Display model for the [SPROSYS] system settings: phase rotation and the CT and PT ratios.
    /// </summary>
    public class SystemParameters : SettingObject
    {
        public Dictionary<String, int> paramList = new Dictionary<String, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        private string ActualName = String.Empty;

        public SystemParameters(String name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        public void AddParamList()
        {
            int seq = 0;
            paramList.Add("SPROSYS_PHASE_ROTATION", ++seq);
            paramList.Add("SPROSYS_I1_CT_RATIO", ++seq);
            paramList.Add("SPROSYS_I2_CT_RATIO", ++seq);
            paramList.Add("SPROSYS_I3_CT_RATIO", ++seq);
            paramList.Add("SPROSYS_I4_CT_RATIO", ++seq);
            paramList.Add("SPROSYS_MAIN_PT_RATIO", ++seq);
            paramList.Add("SPROSYS_AUX_PT_RATIO", ++seq);
        }

        /// <summary>
        /// The prefix comes from the name argument, not ActualName, so KEY under [SPROSYS] is stored
        /// as SPROSYS_KEY.
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            String[] split = kvp.Split('=');
            String key = split[0].Trim();
            if (!String.IsNullOrEmpty(key))
            {
                key = name + "_" + key;
            }
            String value = split.Count() > 1 ? split[1].Trim() : "";
 
            // For example, PHASE_ROTATION=1 under SPROSYS becomes SPROSYS_PHASE_ROTATION=ACB. A
            // value of 0 or any other integer gives ABC, and non-integer text gives Invalid.
            if (key.EndsWith("PHASE_ROTATION"))
            {
                int k = 0;
                if (!int.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    switch (value)
                    {
                        case "0":
                            value = "ABC";
                            break;

                        case "1":
                            value = "ACB";
                            break;

                        default:
                            value = "ABC";
                            break;
                    }

                // The rewritten line is what the base ParseKVP stores, so the original value text
                // is not kept.
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("CT_RATIO"))
            {
                // CT ratios keep the value text as written and only append " :1", so 200 becomes
                // 200 :1.
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value = value + " :1";
                }

                kvp = key + "=" + value;
            }
            else if (key.EndsWith("PT_RATIO"))
            {
                // PT ratios are rounded to two places first, so 100.456 becomes 100.46 :1. Parsing
                // and the 0.00 format both follow the current culture.
                float k = 0;
                if (!float.TryParse(value, out k))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    k = (float)Math.Round(k, 2);
                    value = $"{k:0.00}" + " :1";
                }

                kvp = key + "=" + value;
            }

            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Keys not in paramList are placed with sequence 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                // Calls the two-argument base form, so the prefixed key inside kvp becomes the
                // stored name. The base also sets the entry's own IsInvalid flag when the value
                // reads Invalid.
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        public void ParamNoDisplayList()
        {
        }

    }
}
