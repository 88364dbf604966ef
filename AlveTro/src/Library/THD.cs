/*
 * Formats the THD alarm section. Each key is prefixed with ActualName, and values that may hold
 * several elements are split. Each element becomes Enabled/Disabled or a one-decimal percentage,
 * and the rejoined line goes to the base with its paramList position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;


namespace AlveTro.Library
{
    public class THD : SettingObject
    {
        /// <summary>
        /// Only "THD Alarm_ENABLED" (1) and "THD Alarm_ALARM" (2) have positions, so they apply
        /// when ActualName is "THD Alarm"; other names get seq 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = string.Empty;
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

        }
        /// <summary>
        /// The seq argument is replaced by the paramList position; renaming through alterParamList
        /// happens before the suffix tests, so the branch follows the mapped name.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var tmpKVP = kvp.Split('=');
            string paramName = tmpKVP[0].Trim();
            if (!string.IsNullOrEmpty(paramName))
                paramName = ActualName + "_" + paramName;
            string paramValue = tmpKVP.Count() > 1 ? tmpKVP[1].Trim() : "";

            if (alterParamList.ContainsKey(paramName))
            {
                paramName = alterParamList[paramName];
                kvp = paramName + "=" + paramValue;
            }
            if (paramName.EndsWith("ENABLED"))
            {

                List<string> values = paramValue.SplitParamValue();
                for (int i = 0; i < values.Count; i++)
                {
                    int temp = 0;
                    if (!int.TryParse(values[i], out temp))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Text is compared, so "01" parses but shows Disabled; only "1" is
                        // Enabled.
                        if (values[i] == "1")
                        {
                            values[i] = "Enabled";
                        }
                        else
                        {
                            values[i] = "Disabled";
                        }
                    }
                }
                string conatenatedValues = values.JoinParamValues();

                kvp = paramName + "=" + conatenatedValues;

            }
            else if (paramName.EndsWith("ALARM"))
            {
                // Each element is rounded to one decimal with a % suffix, so "4.56" becomes "4.6
                // %"; a bad element marks only itself Invalid, and the rest are still formatted.
                List<string> values = paramValue.SplitParamValue();

                for (int i = 0; i < values.Count; i++)
                {
                    float temp = 0;
                    if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp))
                    {
                        values[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        temp = (float)Math.Round(temp, 1);
                        values[i] = temp.ToString("0.0") + " %";
                    }
                }
                string conatenatedValues = values.JoinParamValues();

                kvp = paramName + "=" + conatenatedValues;

            }

            // Lines with unparseable elements are still forwarded, with Invalid in those places.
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
