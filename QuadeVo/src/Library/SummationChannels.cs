/*
 * Formats raw "key=value" lines for four summation channels, each naming a channel label and up to
 * two input current channels, and forwards them to the SettingObject base with a sequence from
 * paramList. ParseKVP prefixes the raw key with the caller's name and applies any rename from
 * alterParamList, which is left empty. It then maps numeric channel codes to labels and skips keys
 * listed in paramNoDisplayList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuadeVo.Library
{
    public class SummationChannels : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        public SummationChannels(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
        }

        public override void ParseKVP(string kvp, string Name, int seq = 1)
        {
            var keyValuePair = kvp.Split('=');
            var key = keyValuePair[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // Example: Name SUM_CHAN1 with raw key "INPUT_CHAN2" gives SUM_CHAN1_INPUT_CHAN2,
                // sequence 3.
                key = Name + "_" + key;
            }

            var val = keyValuePair.Count() > 1 ? keyValuePair[1].Trim() : "";
            if (alterParamList.ContainsKey(key))
            {
                key = alterParamList[key];
                kvp = key + "=" + val;
            }

            // A key that is neither a NAME nor a channel input leaves kvp exactly as passed in,
            // with its unprefixed key.
            if (key.EndsWith("NAME"))
            {
                kvp = key + "=" + val;
            }            
            else if (key.EndsWith("_CHAN1") || key.EndsWith("_CHAN2"))
            {
                float num = 0f;
                // The float parse only screens out non-numbers; labels come from the exact text,
                // so "2" becomes "Current 2" while "2.0" or "5" pass through unchanged.
                if (!float.TryParse(val, out num))
                {
                    val = "Invalid";
                    Invalid = true;
                }
                else
                {
                    switch (val)
                    {
                        case "0":
                            val = "None";
                            break;
                        case "1":
                            val = "Current 1";
                            break;
                        case "2":
                            val = "Current 2";
                            break;
                        case "3":
                            val = "Current 3";
                            break;
                        case "4":
                            val = "Current 4";
                            break;
                        default:
                            break;
                    }
                }

                kvp = key + "=" + val;
            }

            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The caller's seq is replaced: listed keys get 1 to 12, three per channel in the
                // order of AddParamList, and any other key gets 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            // Adds nothing to the base formatting.
            base.FormatXml(e);
        }

        public void AddParamList()
        {
            int i = 0;
            paramList.Add("SUM_CHAN1_NAME", ++i);
            paramList.Add("SUM_CHAN1_INPUT_CHAN1", ++i);
            paramList.Add("SUM_CHAN1_INPUT_CHAN2", ++i);
            paramList.Add("SUM_CHAN2_NAME", ++i);
            paramList.Add("SUM_CHAN2_INPUT_CHAN1", ++i);
            paramList.Add("SUM_CHAN2_INPUT_CHAN2", ++i);
            paramList.Add("SUM_CHAN3_NAME", ++i);
            paramList.Add("SUM_CHAN3_INPUT_CHAN1", ++i);
            paramList.Add("SUM_CHAN3_INPUT_CHAN2", ++i);
            paramList.Add("SUM_CHAN4_NAME", ++i);
            paramList.Add("SUM_CHAN4_INPUT_CHAN1", ++i);
            paramList.Add("SUM_CHAN4_INPUT_CHAN2", ++i);
         
        }

        public void ParamNoDisplayList()
        {

        }

        public void AlterParamList()
        {

        }
    }
}
