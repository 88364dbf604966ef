/*
 * Turns record-length settings lines into display entries. ParseKVP takes one "KEY=value" line,
 * renames the keys it recognises, reformats or flags their values, picks a display position from
 * paramList and hands the rewritten line to SettingObject.ParseKVP. Both lists are filled in the
 * constructor, and the hidden list reads Device.FileVersion at that moment. The version must
 * therefore already be set before this object is built; Relay sets it when it parses
 * SETTINGS_VERS.
 */
namespace DravaDex.Library
{
    public class RecordLength : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public RecordLength(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] keyValue = kvp.Split('=');

            string key = keyValue[0].Trim();
            // Only the text between the first '=' and any second '=' becomes the value; a line
            // without '=' gets an empty value.
            string value = keyValue.Count() > 1 ? keyValue[1].Trim() : "";

            if (key.StartsWith("TRANS_LEN"))
            {
                key = "Fault_Record_Length";
                float floatValue = 0;
                // A non-numeric length marks the whole object Invalid, and nothing here clears the
                // flag again; a parsed "2" is shown as "2.0 s".
                if (!float.TryParse(value, out floatValue))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    value = floatValue.ToString("0.0") + " s";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("TRANS_PRE_TRIG_LEN"))
            {
                key = "Prefault_Time";

                // For version "401" the key is renamed but kvp keeps its raw text. When the list
                // was also built under "401", the renamed key is found in paramNoDisplayList and
                // the line is dropped.
                if (Device.FileVersion != "401")
                {
                    float floatValue = 0;
                    if (!float.TryParse(value, out floatValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                        value = floatValue.ToString("0.00") + " s";

                    kvp = key + "=" + value;
                }
            }
            else if (key.StartsWith("EVENT_AUTO_SAVE"))
            {
                int iValue = 0;
                if (!int.TryParse(value, out iValue))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    value = int.Parse(value) == 1 ? "Enabled" : "Disabled";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("SWING_LEN"))
            {
                key = "Swing_Record_Length";

                int iValue = 0;
                if (!int.TryParse(value, out iValue))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    value = value + " s";

                kvp = key + "=" + value;
            }


            // determine the order the key-value pairs will appear in
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Keys not in paramList, including those no branch renamed, get position 1 and so
                // share it with Fault_Record_Length.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            int param = 0;
            paramList.Add("Fault_Record_Length", ++param);
            paramList.Add("Prefault_Time", ++param);
            paramList.Add("Trend_Logging_Enable", ++param);
            paramList.Add("Swing_Record_Length", ++param);
            paramList.Add("EVENT_AUTO_SAVE", ++param);
        }

        public void ParamNoDisplayList()
        {
            int param = 0;

            if (Device.FileVersion == "401")
            {
                paramNoDisplayList.Add("Prefault_Time", ++param);
            }
        }
    }
}
