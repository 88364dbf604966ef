/*
 * Formats key=value lines for the "Sync Check" settings group the way SOTF does. ParseKVP prefixes
 * each key with ActualName, picks a branch by the key's ending to turn codes into words or round
 * measurements with units, and then passes the line to the base with its position from paramList.
 * Unlike SOTF it applies no renames, and it hides one key through paramNoDisplayList. Any value
 * that fails to parse becomes "Invalid" and sets the inherited Invalid flag.
 */
using DravaDex.Library;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    public class SyncCheck : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        /// <summary>
        /// Keys in paramList and paramNoDisplayList start with "Sync Check_", so lookups only match
        /// when this is exactly "Sync Check", space included.
        /// </summary>
        public string ActualName = string.Empty;


        public SyncCheck(string name, string actualName, int id = 1)
            : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();

            ActualName = actualName;
        }

        /// <summary>
        /// Replaces the seq argument with the key's paramList position, or 1 for a key not listed;
        /// only the text between the first and second '=' is used as the value.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            String[] split = kvp.Split('=');
            String key = split[0].Trim();
            if (!String.IsNullOrEmpty(key))
            {
                key = ActualName + "_" + key;
            }
            String value = split.Count() > 1 ? split[1].Trim() : "";

            // Every listed ending already ends in "ENAB" except "ENAB_FREQ". All of them show 0 as
            // "Disabled", 1 as "Enabled" and any other whole number as "Disabled".
            if (key.EndsWith("ENAB")
             || key.EndsWith("DMLA_ENAB")
             || key.EndsWith("LMDA_ENAB")
             || key.EndsWith("DMDA_ENAB")
             || key.EndsWith("ENAB_FREQ"))
            {
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int k = 0;
                    if (!int.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "Disabled";
                                break;

                            case "1":
                                valueList[i] = "Enabled";
                                break;

                            default:
                                valueList[i] = "Disabled";
                                break;
                        }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("ANGLEDIFF"))
            {
                // Angle to one decimal in degrees, so 20.04 shows "20.0 deg".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}" + " deg";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("TP"))
            {
                // "TP" is tested as a bare suffix, so any key ending in those two letters lands
                // here; the time keeps two decimals, and 0.137 shows "0.14 s".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 2);
                        valueList[i] = $"{k:0.00}" + " s";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("MAXV")
                  || key.EndsWith("MINV"))
            {
                // Voltage limits to one decimal, shown in volts.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 1);
                        valueList[i] = $"{k:0.0}" + " V";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }
            else if (key.EndsWith("FREQ_DIFF"))
            {
                // Keeps three decimals, so 0.0504 shows "0.050 Hz".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float k = 0;
                    if (!float.TryParse(valueList[i], out k))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        k = (float)Math.Round(k, 3);
                        valueList[i] = $"{k:0.000}" + " Hz";
                    }
                }

                string valuedisplay = valueList.JoinParamValues();
                kvp = key + "=" + valuedisplay;
            }

            // "Sync Check_TD" is in paramNoDisplayList, so that line is dropped here; it also
            // matches no branch above and is never formatted.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }

        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Positions 1 to 10 follow call order.
        /// </summary>
        public void AddParamList()
        {
            int seq = 0;
            paramList.Add("Sync Check_ENAB", ++seq);
            paramList.Add("Sync Check_MAXV", ++seq);
            paramList.Add("Sync Check_MINV", ++seq);
            paramList.Add("Sync Check_ANGLEDIFF", ++seq);
            paramList.Add("Sync Check_TP", ++seq);
            paramList.Add("Sync Check_ENAB_FREQ", ++seq);
            paramList.Add("Sync Check_FREQ_DIFF", ++seq);
            paramList.Add("Sync Check_DMLA_ENAB", ++seq);
            paramList.Add("Sync Check_LMDA_ENAB", ++seq);
            paramList.Add("Sync Check_DMDA_ENAB", ++seq);
        }

        public void ParamNoDisplayList()
        {
            int seq = 0;
            paramNoDisplayList.Add("Sync Check_TD", ++seq);            
        }

        public void AlterParamList()
        {
        }
    }
}
