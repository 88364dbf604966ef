/*
 * Turns one element's raw key=value settings into display text and passes each pair on to
 * SettingObject. The constructor fills three lookup tables. ParseKVP puts the element name in
 * front of the key and renames the key through alterParamList if it is listed there. It then picks
 * a formatter by the key's ending and calls base.ParseKVP with the position paramList gives that
 * key. A value may hold several items: SplitParamValue splits them, each is converted on its own,
 * and JoinParamValues joins them back. An item that does not parse becomes "Invalid" and sets the
 * inherited Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D59N : SettingObject
    {

        //design file param values
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// ParseKVP reads keys listed here but never passes them to the base. ParamNoDisplayList
        /// adds none, so as this class builds it, every key gets through.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a name-prefixed key to the key it is stored and shown under, for example D59N_CURVE
        /// to D59N_MAIN_CURVE. Lookups are exact, so case and spelling must match what ParseKVP
        /// builds.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        public string ActualName = string.Empty;


        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public D59N(string name, string actualName, int id = 1) : base(name, id)
        {
            // The tables must be filled before any ParseKVP call reads them. Each method uses
            // Dictionary.Add, so calling one again on the same object throws on its first
            // duplicate key.
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Parses a key-value pair and formats it based on specific conditions.Parameters kvp (string): A string containing a key-value pair in the format "key=value".
        /// Name(string): A string to be used as a prefix for the key.seq(int, optional): An integer representing the sequence number.Default value is 1.
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="Name"></param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp,string Name, int seq = 1)
        {
            // Splits on every '=', so only the text between the first and second '=' becomes the
            // value: "X=1=2" gives the value "1".
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // The element name and an underscore go in front, so Name "D59NINV" with key
                // "PICKUP" gives "D59NINV_PICKUP", the form paramList holds. An empty key, as in
                // "=5", stays empty and matches no branch below.
                key = Name + "_" + key;
            }
            // A pair with no '=' gets an empty value.
            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            //594N--both HV and LV applicable
            if (alterParamList.ContainsKey(key))
            {
                // Renaming comes before the suffix tests, so the new key decides which branch
                // runs. kvp is rebuilt with the trimmed value, so the base receives the new key
                // even when no branch reformats the value.
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            //0 - Disabled, 1 - Enabled
            if (key.EndsWith("INV_ENAB") || key.EndsWith("DEF_ENAB"))
            {
                // The switch tests the text, not the parsed number. "01" or "+1" parse as integers
                // but fall to default and show as Disabled; only an exact "0" or "1" is mapped by
                // name.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int test = 0;
                    if (!int.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        // The flag is set here and is never cleared by this method, so one bad
                        // item in any call leaves it true.
                        Invalid = true;
                    }
                    else
                    {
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
                }
                // The loop only replaces items in place, so JoinParamValues gets as many items as
                // SplitParamValue produced.
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //voltage 0.00V
            else if (key.EndsWith("INV_PICKUP") || key.EndsWith("DEF_PICKUP"))
            {
                // This test must stay ahead of the bare "P" test further down: "PICKUP" also ends
                // in P and would otherwise be shown without its " V" unit.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Example: "12.3456" rounds to 12.35 and shows as "12.35 V". Both
                        // float.TryParse and the format string follow the current culture, so the
                        // decimal separator is whatever that culture uses.
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " V";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //0 - IEC Standard Inverse, 1 - IEC Very Inverse, 2 - IEC Extremely Inverse, 3 - IEEE Moderately Inverse, 4 - IEEE Very Inverse, 5 - IEEE Extremely Inverse, 6 - User Definedd
            else if (key.EndsWith("CURVE"))
            {
                // Codes 0 to 6 map to curve names. Any other whole number, such as "7" or "-1",
                // falls to default and shows as IEC Standard Inverse, not as Invalid.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    int test = 0;
                    if (!int.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (valueList[i])
                        {
                            case "0":
                                valueList[i] = "IEC Standard Inverse";
                                break;
                            case "1":
                                valueList[i] = "IEC Very Inverse";
                                break;
                            case "2":
                                valueList[i] = "IEC Extremely Inverse";
                                break;
                            case "3":
                                valueList[i] = "IEEE Moderately Inverse";
                                break;
                            case "4":
                                valueList[i] = "IEEE Very Inverse";
                                break;
                            case "5":
                                valueList[i] = "IEEE Extremely Inverse";
                                break;
                            case "6":
                                valueList[i] = "User defined";
                                break;
                            default:
                                valueList[i] = "IEC Standard Inverse";
                                break;
                        }
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //0.00-100.00
            else if (key.EndsWith("TMS"))
            {
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // No unit is added here: "0.1" shows as "0.10".
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00");
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //float
            else if (key.EndsWith("A"))
            {
                // Only keys ending in A that none of the earlier tests caught, such as D59NINV_A,
                // reach this branch. It keeps four decimals, so "0.14" shows as "0.1400".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        test = (float)Math.Round(test, 4);
                        valueList[i] = test.ToString("0.0000");
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            else if(key.EndsWith("B"))
            {
                // Same four-decimal rule as the A branch: "13.5" shows as "13.5000".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        test = (float)Math.Round(test, 4);
                        valueList[i] = test.ToString("0.0000");
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            else if(key.EndsWith("P"))
            {
                // Two decimals and no unit: "2" shows as "2.00".
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00");
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            else if(key.EndsWith("TR"))
            {
                // Two decimals and no unit, like the P branch: "0.255" shows with two decimals and
                // no unit.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00");
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            else if (key.EndsWith("TP1"))
            {
                // Time values get an " s" suffix: "0.5" shows as "0.50 s". None of the earlier
                // suffixes ends in 1, so a TP1 key always reaches this branch.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " s";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }


            // If no branch matched and no rename happened, kvp is still the caller's original text
            // with the unprefixed key. The prefixed key is used only for the two lookups here.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The incoming seq is ignored and replaced. A key listed in paramList gets its
                // position, for example D59NDEF_ENAB gets 9. Any other key gets 1, including the
                // renamed D59N_MAIN_ keys.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// FormatXml creates child nodes for XML Element passed
        /// </summary>
        /// <param name="e"></param>
        public override void FormatXml(XmlElement e)
        {
            // Adds nothing of its own; only delegates to the base implementation.
            base.FormatXml(e);
        }

        /// <summary>
        /// Customisation for Setting-Writer
        /// </summary>
        public void AddParamList()
        {
            // Pre-increment starts the positions at 1 and follows the order of the Add calls. The
            // INV keys take 1 to 8 and the DEF keys take 9 to 11.
            int seq = 0;
            paramList.Add("D59NINV_ENAB", ++seq);
            paramList.Add("D59NINV_PICKUP", ++seq);
            paramList.Add("D59NINV_CURVE", ++seq);
            paramList.Add("D59NINV_TMS", ++seq);
            paramList.Add("D59NINV_A", ++seq);
            paramList.Add("D59NINV_B", ++seq);
            paramList.Add("D59NINV_P", ++seq);
            paramList.Add("D59NINV_TR", ++seq);

            paramList.Add("D59NDEF_ENAB", ++seq);
            paramList.Add("D59NDEF_PICKUP", ++seq);
            paramList.Add("D59NDEF_TP1", ++seq);
        }

        /// <summary>
        /// Customisation for Setting-Writer
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Customisation for Setting-Writer
        /// </summary>
        public void AlterParamList()
        {
            // The left-hand keys are the name-prefixed form that ParseKVP builds. So Name "D59N"
            // with key "TMS" becomes "D59N_MAIN_TMS", which still ends in TMS and is formatted by
            // the TMS branch.
            alterParamList.Add("D59N_ENABLED", "D59N_MAIN_ENABLED");
            alterParamList.Add("D59N_PKUP_LVL", "D59N_MAIN_PKUP_LVL");
            alterParamList.Add("D59N_CURVE", "D59N_MAIN_CURVE");
            alterParamList.Add("D59N_TMS", "D59N_MAIN_TMS");
            alterParamList.Add("D59N_A", "D59N_MAIN_A");
            alterParamList.Add("D59N_B", "D59N_MAIN_B");
            alterParamList.Add("D59N_P", "D59N_MAIN_P");
            alterParamList.Add("D59N_TR", "D59N_MAIN_TR");
        }
    }
}
