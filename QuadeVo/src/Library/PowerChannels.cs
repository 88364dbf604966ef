/*
 * Turns a device's power-channel settings into readable text and passes each, with a fixed sort
 * position, to the SettingObject base. ParseKVP prefixes each key with the section name, keeps
 * _NAME values as text and maps numeric voltage-input and current-input codes to labels; a
 * non-numeric code marks the object invalid. The prefixed key is then looked up in paramList,
 * which the constructor builds, to get its position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class PowerChannels : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Rename table applied after decoding. The constructor adds nothing to it or to
        /// paramNoDisplayList, so as constructed no key is renamed or held back.
        /// </summary>
        public Dictionary<string, string> alterparamlist = new Dictionary<string, string>();

        string ActualName = string.Empty;
        public PowerChannels(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;            
        }

        /// <summary>
        /// Positions run from 1 to 6 in call order. Keys take the prefixed form that ParseKVP
        /// builds: section "POWER_CHAN2" with key "NAME" gives position 4.
        /// </summary>
        public void AddParamList() 
        {
            int index = 0;
            paramList.Add("POWER_CHAN1_NAME", ++index);
            paramList.Add("POWER_CHAN1_VOLTAGE_INPT", ++index);
            paramList.Add("POWER_CHAN1_CURRENT_INPT", ++index);
            paramList.Add("POWER_CHAN2_NAME", ++index);
            paramList.Add("POWER_CHAN2_VOLTAGE_INPT", ++index);
            paramList.Add("POWER_CHAN2_CURRENT_INPT", ++index);
        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] kvpParse = kvp.Split('=');
            string key = kvpParse[0].Trim();            
            if (!string.IsNullOrEmpty(key))
            {
                // The section name becomes part of the key: section "POWER_CHAN1" with
                // "VOLTAGE_INPT = 1" yields key "POWER_CHAN1_VOLTAGE_INPT". An empty key gets no
                // prefix.
                key = name + "_" + key;
            }
            string value = kvpParse.Count() > 1 ? kvpParse[1].Trim() : "";
            
            // For keys with none of the three endings, kvp stays as received, without the section
            // prefix, but the prefixed key is still used for the position lookup.
            if (key.EndsWith("_NAME"))
            {
                kvp = key + "=" + value;
            }
            else if (key.EndsWith("VOLTAGE_INPT"))
            {
                int outKey = 0;
                // A non-numeric code marks the object invalid and is stored as "Invalid".
                if (!int.TryParse(value, out outKey))
                {
                    value = "Invalid";
                    this.Invalid = true;
                }
                else
                {
                    // Codes outside 0 to 2 show as "Disabled" and, unlike non-numeric text, do not
                    // mark the object invalid.
                    switch (outKey)
                    {
                        case 0:
                            value = "Disabled";
                            break;
                        case 1:
                            value = "Main Voltage";
                            break;
                        case 2:
                            value = "Aux Voltage";
                            break;
                        default:
                            value = "Disabled";
                            break;
                    }
                }
                kvp = key + "=" + value;

            }
            else if (key.EndsWith("CURRENT_INPT"))
            {
                int outKey = 0;
                if (!int.TryParse(value, out outKey))
                {
                    value = "Invalid";
                    this.Invalid = true;
                }
                else
                {
                    // Codes 1 to 4 name current inputs and 5 to 8 name summations. Any other
                    // number shows as "Disabled" without marking the object invalid, so 9 gives
                    // "Disabled".
                    switch (outKey)
                    {
                        case 0:
                            value = "Disabled";
                            break;
                        case 1:
                            value = "Current 1";
                            break;
                        case 2:
                            value = "Current 2";
                            break;
                        case 3:
                            value = "Current 3";
                            break;
                        case 4:
                            value = "Current 4";
                            break;
                        case 5:
                            value = "Summation 1";
                            break;
                        case 6:
                            value = "Summation 2";
                            break;
                        case 7:
                            value = "Summation 3";
                            break;
                        case 8:
                            value = "Summation 4";
                            break;
                        default:
                            value = "Disabled";
                            break;
                    }
                }
                kvp = key + "=" + value;
            }
            if (alterparamlist.ContainsKey(key))
            {
                key = alterparamlist[key];
                kvp = key + "=" + value;
            }            
            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Keys not in paramList, including an empty unprefixed key, get position 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            // Adds nothing beyond the base class's XML output.
            base.FormatXml(e);
        }
    }
}
