/*
 * Formats Weak Infeed settings for display. The enable flag becomes Enabled or Disabled,
 * D27_PICKUP and D59_PICKUP values become one-decimal volts, and the three TWD timers become
 * two-decimal seconds. ParseKVP prefixes each key with ActualName, formats the value by key
 * suffix, and sends the line to the SettingObject base parser with its paramList position. An
 * entry that fails to parse shows as "Invalid" and sets the inherited Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System.Data.Common;
using System.Xml;

namespace DravaDex.Library
{
    public class WeakInfeed : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public string ActualName = String.Empty;

        public WeakInfeed(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            ActualName = actualName;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // With ActualName "Weak Infeed", the key "TWD2" becomes "Weak Infeed_TWD2", which
                // paramList places at position 5. An empty key is left unprefixed.
                key = ActualName + "_" + key;
            }
            // Only the text between the first and second '=' is used, and it is trimmed.
            var value = (array.Count() > 1) ? array[1].Trim() : "";

            if (key.EndsWith("ENAB"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    int tmp_num = 0;
                    if (!int.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Any integer other than the exact text "1" shows as Disabled.
                        switch (tmpList[i])
                        {
                            case "0":
                                tmpList[i] = "Disabled";
                                break;
                            case "1":
                                tmpList[i] = "Enabled";
                                break;
                            default:
                                tmpList[i] = "Disabled";
                                break;
                        }
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if ((key.EndsWith("D27_PICKUP")) || (key.EndsWith("D59_PICKUP")))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // For example, "85.36" rounds to 85.4 and shows as "85.4 V".
                        tmp_num = (float)Math.Round(tmp_num, 1);
                        tmpList[i] = tmp_num.ToString("0.0") + " V";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("TWD1") || key.EndsWith("TWD2") || key.EndsWith("TWD3"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    float tmp_num = 0;
                    if (!float.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // For example, "0.5" shows as "0.50 s" and "1.234" as "1.23 s".
                        tmp_num = (float)Math.Round(tmp_num, 2);
                        tmpList[i] = tmp_num.ToString("0.00") + " s";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }

            // Keys in paramNoDisplayList are dropped. No code in this class fills it, so by
            // default every line is forwarded.
            if (!paramNoDisplayList.ContainsKey(key))
            {

                // The caller's seq is replaced by the paramList position, and an unlisted key gets
                // 1.
                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            int paramSeq = 0;
            // Positions 1 to 6 follow the order of these Add calls, so reordering them changes the
            // display order.
            paramList.Add("Weak Infeed_ENAB", ++paramSeq);
            paramList.Add("Weak Infeed_D27_PICKUP", ++paramSeq);
            paramList.Add("Weak Infeed_D59_PICKUP", ++paramSeq);
            paramList.Add("Weak Infeed_TWD1", ++paramSeq);
            paramList.Add("Weak Infeed_TWD2", ++paramSeq);
            paramList.Add("Weak Infeed_TWD3", ++paramSeq);
        }

        public void ParamNoDisplayList()
        {

        }

    }


}
