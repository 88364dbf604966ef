/*
 * Formats key=value settings for two parallel groups, MAIN and AUX, each with an enable, two
 * timers and a pickup level, and passes them to the SettingObject base. The constructor fills
 * paramList with eight positions. ParseKVP prefixes the key with the caller's name, picks a branch
 * by suffix, and replaces each value item with seconds, an enable label or amps. It marks Invalid
 * when an item does not parse, then forwards the rewritten pair with its looked-up position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    public class D50BF : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        private string ActualName = string.Empty;

        public D50BF(string name, string actualName, int id = 1) : base(name, id)
        {
            ActualName = actualName;
            AddParamList();
        }

        private void AddParamList()
        {
            // MAIN entries take positions 1 to 4 and AUX entries 5 to 8, e.g. D50BFAUX_TP2 is 7.
            int paramOrder = 0;

            paramList.Add("D50BFMAIN_ENAB", ++paramOrder);
            paramList.Add("D50BFMAIN_TP1", ++paramOrder);
            paramList.Add("D50BFMAIN_TP2", ++paramOrder);
            paramList.Add("D50BFMAIN_PICKUP_LVL", ++paramOrder);
            paramList.Add("D50BFAUX_ENAB", ++paramOrder);
            paramList.Add("D50BFAUX_TP1", ++paramOrder);
            paramList.Add("D50BFAUX_TP2", ++paramOrder);
            paramList.Add("D50BFAUX_PICKUP_LVL", ++paramOrder);
        }

        private void ParamNoDisplayList()
        {

        }

        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            var splittedKvp = kvp.Split('=');
            var param = splittedKvp[0].Trim();

            if (!string.IsNullOrEmpty(param))
            {
                param = name + "_" + param;
            }

            string value = splittedKvp.Count() > 1 ? splittedKvp[1].Trim() : "";

            // The three suffix tests never overlap, so branch order does not change the result;
            // both timers show seconds, e.g. "0.15" becomes "0.15 s".
            if (param.EndsWith("TP1") || param.EndsWith("TP2"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " s";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("ENAB"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    int number = 0;
                    if (!Int32.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only the exact text "1" reads Enabled; every other integer, including
                        // "01", reads Disabled.
                        switch (values[a])
                        {
                            case "0":
                                values[a] = "Disabled"; break;

                            case "1":
                                values[a] = "Enabled"; break;

                            default:
                                values[a] = "Disabled"; break;
                        }
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }
            else if (param.EndsWith("PICKUP_LVL"))
            {
                var values = value.SplitParamValue();

                for (int a = 0; a < values.Count; a++)
                {
                    float number = 0f;
                    if (!float.TryParse(values[a], out number))
                    {
                        values[a] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The pickup level is always shown in amps with two decimals.
                        number = (float)Math.Round(number, 2);
                        values[a] = number.ToString("0.00") + " A";
                    }
                }

                var valueString = values.JoinParamValues();
                kvp = param + "=" + valueString;
            }

            if (!paramNoDisplayList.ContainsKey(param))
            {
                // The incoming seq is ignored, and a name missing from paramList is placed at
                // position 1.
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
