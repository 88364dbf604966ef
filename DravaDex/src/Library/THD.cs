/*
 * Turns raw "key=value" lines for a THD alarm block into display text and hands them to the
 * SettingObject base parser. ParseKVP first prefixes each key with ActualName and, if
 * alterParamList has an entry for it, renames it. It then shows ENABLED values as Enabled or
 * Disabled and ALARM values as one-decimal percentages, and takes the display position from
 * paramList. An entry that fails to parse is shown as "Invalid" and sets the inherited Invalid
 * flag.
 */
using DravaDex.ExtensionMethods;
using System.Xml;

namespace DravaDex.Library
{
    public class THD : SettingObject
    {
        /// <summary>
        /// Display position for each prefixed key. A key missing here goes to the base parser with
        /// position 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = String.Empty;

        public THD(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
        }

        private void AddParamList()
        {
            int paramSeq = 0;
            paramList.Add("THD Alarm_ENABLED", ++paramSeq);
            paramList.Add("THD Alarm_ALARM", ++paramSeq);
            return;
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // A raw key such as "ENABLED" matches paramList only when ActualName is "THD
                // Alarm": "THD Alarm_ENABLED" gets position 1. An empty key stays empty and gets
                // position 1.
                key = ActualName + "_" + key;
            }

            var value = (array.Count() > 1) ? array[1].Trim() : "";

            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            if (key.EndsWith("ENABLED"))
            {
                var tmpList = value.SplitParamValue();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    int tmp_num = 0;
                    // Any integer other than the exact text "1" shows as Disabled, so "01" and "2"
                    // both read as Disabled.
                    if (!int.TryParse(tmpList[i], out tmp_num))
                    {
                        tmpList[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (tmpList[i] == "1") tmpList[i] = "Enabled";
                    else tmpList[i] = "Disabled";
                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }
            else if (key.EndsWith("ALARM"))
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
                        // Rounds to one decimal before formatting, so "12.34" shows as "12.3 %".
                        tmp_num = (float)Math.Round(tmp_num, 1);
                        tmpList[i] = tmp_num.ToString("0.0") + " %";
                    }

                }

                var tmpValues = tmpList.JoinParamValues();
                kvp = key + "=" + tmpValues;
            }

            if (!paramNoDisplayList.ContainsKey(key))
            {

                // The caller's seq is always replaced here. kvp holds the prefixed key only if a
                // branch above rebuilt it.
                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
