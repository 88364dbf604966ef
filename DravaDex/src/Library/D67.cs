/*
 * Turns one element's settings, held as HV and LV sets, into display text and passes each pair to
 * SettingObject. The constructor fills paramList with positions and alterParamList with renames.
 * ParseKVP puts the element name in front of each key and maps a key with no HV or LV part to its
 * HV form. It then picks a formatter by the key's ending and calls base.ParseKVP with the key's
 * position. The unit shown for the pickup level depends on Device.FileType. Items that fail to
 * parse become "Invalid" and set the inherited Invalid flag.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D67: SettingObject
    {

        //design file param values
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Nothing in this class adds to this table, so its check in ParseKVP lets every key
        /// through.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Lets a key with no HV or LV part, such as D67_TMS, be stored as its HV counterpart
        /// D67_HV_TMS.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        public string ActualName = string.Empty;


        /// <summary>
        /// Constructor for class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public D67(string name, string actualName, int id = 1) : base(name, id)
        {
            // Both tables must be filled before ParseKVP runs. Each uses Dictionary.Add, so
            // calling either again throws on its first duplicate key.
            AddParamList();
            ParamNoDisplayList();
            AlterParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Parses a key-value pair and formats it based on specific conditions.parameters kvp (string): A string containing a key-value pair in the format "key=value".
        /// Name (string): A string to be used as a prefix for the key.seq (int, optional): An integer representing the sequence number.Default value is 1.
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="Name"></param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp,string Name, int seq = 1)
        {
            // Only the text between the first and second '=' is kept as the value. A pair with no
            // '=' gets an empty value.
            string[] parts = kvp.Split('=');
            string key = parts[0].Trim();
            if (!string.IsNullOrEmpty(key))
            {
                // Example: Name "D67_LV" with key "CURVE" gives "D67_LV_CURVE", which paramList
                // holds at position 13.
                key = Name + "_" + key;
            }
            string value = parts.Count() > 1 ? parts[1].Trim() : "";

            //D67HV/D67LV, D67/D59N--both HV and LV applicable
            if (alterParamList.ContainsKey(key))
            {
                // Renaming comes before the suffix tests, so the branch is chosen from the HV key.
                // kvp is rebuilt so that even an unformatted value is passed under the new key.
                // Example: Name "D67" with key "ALPHA" becomes "D67_ALPHA", then "D67_HV_ALPHA".
                key = alterParamList[key];
                kvp = key + "=" + value;
            }

            //0 - Disabled, 1 - Enabled
            if (key.EndsWith("ENABLED"))
            {
                // The switch tests the text, not the parsed number, so "01" or "2" shows as
                // Disabled. Only an exact "1" gives Enabled.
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
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //current or per unit, depending on the file type
            else if (key.EndsWith("PKUP_LVL"))
            {
                // If FileType is neither "4500" nor "4000", a value that parses is left as its
                // original text, with no rounding or unit. Only a parse failure changes it, to
                // Invalid.
                List<string> valueList = value.SplitParamValue();
                for (int i = 0; i < valueList.Count; i++)
                {
                    float test = 0;
                    if (!float.TryParse(valueList[i], out test))
                    {
                        valueList[i] = "Invalid";
                        Invalid = true;
                    }
                    else if (Device.FileType == "4500")
                    {
                        // Example: "0.456" shows as "0.46 A" for FileType "4500" and as "0.46 pu"
                        // for "4000".
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " A";
                    }
                    else if (Device.FileType == "4000")
                    {
                        test = (float)Math.Round(test, 2);
                        valueList[i] = test.ToString("0.00") + " pu";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //float limit to 1 decimal place--Angles
            else if (key.EndsWith("ALPHA"))
            {
                // ALPHA and BETA both end in A, so these two tests must stay ahead of the bare "A"
                // test. Otherwise angles would get four decimals and no unit. Example: "-30.04"
                // shows as "-30.0 Deg".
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
                        test = (float)Math.Round(test, 1);
                        valueList[i] = test.ToString("0.0") + " Deg";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //float limit to 1 decimal place--Angles
            else if (key.EndsWith("BETA"))
            {
                // Same one-decimal angle format as ALPHA: "12.36" shows as "12.4 Deg".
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
                        test = (float)Math.Round(test, 1);
                        valueList[i] = test.ToString("0.0") + " Deg";
                    }
                }
                string newvalue = valueList.JoinParamValues();
                kvp = key + "=" + newvalue;
            }
            //0 - IEC Standard Inverse, 1 - IEC Very Inverse, 2 - IEC Extremely Inverse, 3 - IEEE Moderately Inverse, 4 - IEEE Very Inverse, 5 - IEEE Extremely Inverse, 6 - User Defined
            else if (key.EndsWith("CURVE"))
            {
                // Codes 0 to 6 map to curve names. Any other whole number, such as "9", falls to
                // default and shows as IEC Standard Inverse rather than Invalid.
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
                        // No unit is added: "0.1" shows as "0.10".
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
                // Only keys ending in A that the tests above did not catch reach this branch, such
                // as D67_HV_A. Four decimals are kept, so "0.14" shows as "0.1400".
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
            else if (key.EndsWith("B"))
            {
                // Same four-decimal rule as the A branch: "2" shows as "2.0000".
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
                // None of the earlier suffixes ends in P, so keys such as D67_LV_P always reach
                // this branch. Example: "2" shows as "2.00".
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
                // Two decimals and no unit, like the P branch: "1.2" shows as "1.20".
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

            // If no branch matched and no rename happened, the original kvp text with its
            // unprefixed key goes to the base unchanged.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // The seq argument is replaced. A key in paramList gets its position, for example
                // D67_HV_ALPHA gets 9; any other key gets 1.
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
            // Positions start at 1 and follow Add order. HV keys take 1 to 10 and LV keys 11 to
            // 20. Each set runs enable, pickup, curve, TMS, A, B, P, TR, ALPHA, BETA.
            int seq = 0;
            paramList.Add("D67_HV_ENABLED", ++seq);
            paramList.Add("D67_HV_PKUP_LVL", ++seq);
            paramList.Add("D67_HV_CURVE", ++seq);
            paramList.Add("D67_HV_TMS", ++seq);
            paramList.Add("D67_HV_A", ++seq);
            paramList.Add("D67_HV_B", ++seq);
            paramList.Add("D67_HV_P", ++seq);
            paramList.Add("D67_HV_TR", ++seq);
            paramList.Add("D67_HV_ALPHA", ++seq);
            paramList.Add("D67_HV_BETA", ++seq);
            paramList.Add("D67_LV_ENABLED", ++seq);
            paramList.Add("D67_LV_PKUP_LVL", ++seq);
            paramList.Add("D67_LV_CURVE", ++seq);
            paramList.Add("D67_LV_TMS", ++seq);
            paramList.Add("D67_LV_A", ++seq);
            paramList.Add("D67_LV_B", ++seq);
            paramList.Add("D67_LV_P", ++seq);
            paramList.Add("D67_LV_TR", ++seq);
            paramList.Add("D67_LV_ALPHA", ++seq);
            paramList.Add("D67_LV_BETA", ++seq);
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
            // Only keys with no HV or LV part are renamed, and always to HV. A key already
            // carrying HV or LV is not in this table and passes through unchanged, so LV values
            // must arrive with LV in the name.
            alterParamList.Add("D67_ENABLED", "D67_HV_ENABLED");
            alterParamList.Add("D67_PKUP_LVL", "D67_HV_PKUP_LVL");
            alterParamList.Add("D67_CURVE", "D67_HV_CURVE");
            alterParamList.Add("D67_TMS", "D67_HV_TMS");
            alterParamList.Add("D67_A", "D67_HV_A");
            alterParamList.Add("D67_B", "D67_HV_B");
            alterParamList.Add("D67_P", "D67_HV_P");
            alterParamList.Add("D67_TR", "D67_HV_TR");
            alterParamList.Add("D67_ALPHA", "D67_HV_ALPHA");
            alterParamList.Add("D67_BETA", "D67_HV_BETA");
        }
    }
}
