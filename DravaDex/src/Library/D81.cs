/*
 * Turns raw "parameter=value" settings of the D81 groups into display text and hands them to the
 * SettingObject base in a fixed display order. ParseKVP puts the group name in front of the
 * parameter and may rename it through alterParamList. It then reformats each entry of the value,
 * depending on whether the key ends in ENAB, PKUP_LVL or PKUP_DLY. Enable codes read from ENAB
 * keys are kept in enVal and later pick the unit for PKUP_LVL entries, so a group's ENAB line must
 * be parsed before its pickup level for that choice to apply. Entries that fail to parse become
 * "Invalid" and set the base Invalid flag, and the key's position in paramList becomes the
 * sequence given to the base parser.
 */
using DravaDex;
using DravaDex.ExtensionMethods;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class D81 : SettingObject
    {
        /// <summary>
        /// Display position of each prefixed parameter name, filled by AddParamList; keys not
        /// listed here reach the base with sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Prefixed names listed here are dropped instead of passed to the base; nothing in this
        /// class adds entries, so every key is passed on unless a caller fills it.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Maps a prefixed name to the name that replaces it before formatting; the new name also
        /// becomes the key of the rewritten pair. Nothing in this class adds entries.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();
        public string ActualName = string.Empty;
        /// <summary>
        /// Enable codes from every ENAB entry that parsed as an integer, in the order they were
        /// met, appended across all ParseKVP calls on this instance; the PKUP_LVL branch reads them
        /// by index.
        /// </summary>
        private List<string> enVal = new List<string>();
        /// <summary>
        /// AddParamList runs here so the order table exists before the first ParseKVP call; the
        /// other two tables are left empty.
        /// </summary>
        public D81(string name, string actualName, int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
        }

        /// <summary>
        /// Name is the group prefix; the incoming seq is ignored because it is replaced by the
        /// paramList position before the base call.
        /// </summary>
        public override void ParseKVP(string kvp, string Name,int seq = 1)
        {
            string[] sArray = kvp.Split("=");
            // For example Name "D81_1" with kvp "PKUP_DLY=0.1234" gives the key "D81_1_PKUP_DLY";
            // an empty parameter is left without a prefix.
            string sParameter = sArray[0].Trim();
            if (!string.IsNullOrEmpty(sParameter))
                sParameter = Name + "_" + sParameter;
            // A pair without "=" yields an empty value; text after a second "=" is dropped because
            // only the first two pieces are read.
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";
            if (alterParamList.ContainsKey(sParameter))
            {
                sParameter = alterParamList[sParameter];
                // Rebuilding kvp carries the renamed key to the base even when no branch below
                // rewrites the pair.
                kvp = sParameter + "=" + value;
            }

            // Codes map 0 to Disabled, 1 to Fixed Level, 2 to Rate of Change and any other integer
            // to Disabled, so entries 0, 1, 2 and 5 read as Disabled, Fixed Level, Rate of Change,
            // Disabled.
            if (sParameter.EndsWith("ENAB"))
            {
                List<string> enableValList = value.SplitParamValue();
                for (int i = 0; i < enableValList.Count; i++)
                {
                    int val = 0;
                    if (!int.TryParse(enableValList[i], out val))
                    {
                        enableValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The raw code is stored before it is replaced by its label, so the pickup
                        // level branch can switch on numbers. A non-integer entry adds no code,
                        // and codes from later ENAB keys are appended, so the count check below
                        // passes only while the total matches.
                        enVal.Add(enableValList[i].Trim());
                        switch (enableValList[i])
                        {
                            case "0":
                                enableValList[i] = "Disabled";
                                break;
                            case "1":
                                enableValList[i] = "Fixed Level";
                                break;
                            case "2":
                                enableValList[i] = "Rate of Change";
                                break;
                            default:
                                enableValList[i] = "Disabled";
                                break;
                        }
                    }
                }
                string joinVal = enableValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if(sParameter.EndsWith("PKUP_LVL"))
            {
                List<string> levelValList = value.SplitParamValue();
                for (int i = 0; i < levelValList.Count; i++)
                {
                    float val = 0;
                    if (!float.TryParse(levelValList[i], out val))
                    {
                        levelValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        float _val;
                        // Codes are used only when enVal holds exactly as many codes as this value
                        // has entries; otherwise the range test in the else branch decides.
                        if (enVal.Count == levelValList.Count)
                        {
                            switch(enVal[i])
                            {
                                // Code 0 brings no unit of its own, so the value's range decides.
                                // 40 to 70 is shown as Hz with three decimals, and 0.1 to 10 in
                                // magnitude as Hz/s with one decimal. Any other number, or a
                                // FileType other than "4500" or "4000", leaves the raw text.
                                case "0":
                                    _val = 0;
                                    if (Device.FileType == "4500")
                                    {
                                        if(float.TryParse(levelValList[i], out _val))
                                        {
                                            if(_val >= 40 && _val <= 70)
                                            {
                                                val = (float)Math.Round(val, 3);
                                                levelValList[i] = val.ToString("0.000") + " Hz";
                                            }
                                            else if ((_val >= 0.1 && _val <= 10) || (_val >= -10 && _val <= -0.1))
                                            {
                                                val = (float)Math.Round(val, 1);
                                                levelValList[i] = val.ToString("0.0") + " Hz/s";
                                            }
                                        }
                                    }
                                    else if (Device.FileType == "4000")
                                    {
                                        if (float.TryParse(levelValList[i], out _val))
                                        {
                                            if (_val >= 40 && _val <= 70)
                                            {
                                                val = (float)Math.Round(val, 3);
                                                levelValList[i] = val.ToString("0.000") + " Hz";
                                            }
                                            else if (_val >= 0.1 && _val <= 10 || _val >= -10 && _val <= -0.1)
                                            {
                                                val = (float)Math.Round(val, 1);
                                                levelValList[i] = val.ToString("0.0") + " Hz/s";
                                            }
                                        }
                                    }
                                    // continue goes to the next entry; it acts like break here
                                    // because the switch is the last statement in the loop body.
                                    continue;
                                // Fixed Level forces Hz whatever the range, so 59.9876 becomes
                                // "59.988 Hz".
                                case "1":
                                    val = (float)Math.Round(val, 3);
                                    levelValList[i] = val.ToString("0.000") + " Hz";
                                    continue;
                                // Rate of Change forces Hz/s, so -0.456 becomes "-0.5 Hz/s".
                                case "2":
                                    val = (float)Math.Round(val, 1);
                                    levelValList[i] = val.ToString("0.0") + " Hz/s";
                                    continue;
                                // Codes above 2 get the same range test as code 0; the second
                                // TryParse reads the same text as the first, so it always succeeds
                                // here.
                                default:
                                    _val = 0;
                                    if (Device.FileType == "4500")
                                    {
                                        if (float.TryParse(levelValList[i], out _val))
                                        {
                                            if (_val >= 40 && _val <= 70)
                                            {
                                                val = (float)Math.Round(val, 3);
                                                levelValList[i] = val.ToString("0.000") + " Hz";
                                            }
                                            else if(float.TryParse(levelValList[i],out _val))
                                            {
                                                if((_val >= 0.1 && _val <= 10) || (_val >= -10 && _val <= -0.1))
                                                {
                                                    val = (float)Math.Round(val, 1);
                                                    levelValList[i] = val.ToString("0.0") + " Hz/s";
                                                }
                                            }
                                        }
                                    }
                                    else if(Device.FileType == "4000")
                                    {
                                        if (float.TryParse(levelValList[i], out _val))
                                        {
                                            if (_val >= 40 && _val <= 70)
                                            {
                                                val = (float)Math.Round(val, 3);
                                                levelValList[i] = val.ToString("0.000") + " Hz";
                                            }
                                            else if (float.TryParse(levelValList[i], out _val))
                                            {
                                                if (_val >= 0.1 && _val <= 10 || _val >= -10 && _val <= -0.1)
                                                {
                                                    val = (float)Math.Round(val, 1);
                                                    levelValList[i] = val.ToString("0.0") + " Hz/s";
                                                }
                                            }
                                        }
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            // Without lined-up enable codes, 60 becomes "60.000 Hz" and 0.05,
                            // outside both ranges, keeps its raw text.
                            _val = 0;
                            if (Device.FileType == "4500")
                            {
                                if (float.TryParse(levelValList[i], out _val))
                                {
                                    if (_val >= 40 && _val <= 70)
                                    {
                                        val = (float)Math.Round(val, 3);
                                        levelValList[i] = val.ToString("0.000") + " Hz";
                                    }
                                    else if (float.TryParse(levelValList[i], out _val))
                                    {
                                        if ((_val >= 0.1 && _val <= 10) || (_val >= -10 && _val <= -0.1))
                                        {
                                            val = (float)Math.Round(val, 1);
                                            levelValList[i] = val.ToString("0.0") + " Hz/s";
                                        }
                                    }
                                }
                            }
                            else if (Device.FileType == "4000")
                            {
                                if (float.TryParse(levelValList[i], out _val))
                                {
                                    if (_val >= 40 && _val <= 70)
                                    {
                                        val = (float)Math.Round(val, 3);
                                        levelValList[i] = val.ToString("0.000") + " Hz";
                                    }
                                    else if (float.TryParse(levelValList[i], out _val))
                                    {
                                        if (_val >= 0.1 && _val <= 10 || _val >= -10 && _val <= -0.1)
                                        {
                                            val = (float)Math.Round(val, 1);
                                            levelValList[i] = val.ToString("0.0") + " Hz/s";
                                        }
                                    }
                                }
                            }

                            

                        }
                    }
                        
                }
                string joinVal = levelValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }
            else if (sParameter.EndsWith("PKUP_DLY"))
            {
                List<string> dlyValList = value.SplitParamValue();
                for (int i = 0; i < dlyValList.Count; i++)
                {
                    float val = 0;
                    if (!float.TryParse(dlyValList[i], out val))
                    {
                        dlyValList[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        val = (float)Math.Round(val, 2);
                        dlyValList[i] = val.ToString("0.00") + " s";
                    }
                }
                string joinVal = dlyValList.JoinParamValues();
                kvp = sParameter + "=" + joinVal;
            }

            // Hidden keys are dropped entirely; others reach the base with their listed position,
            // for example "D81_2_ENAB" gets 4 and an unlisted key gets 1.
            if (!paramNoDisplayList.ContainsKey(sParameter))
            {
                seq = paramList.ContainsKey(sParameter) ? paramList[sParameter] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        /// <summary>
        /// Adds nothing to the base formatting.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
        /// <summary>
        /// Assigns positions 1 to 12: ENAB, PKUP_LVL and PKUP_DLY for each of the four numbered
        /// groups in turn. A second call throws because Dictionary.Add rejects duplicate keys.
        /// </summary>
        public void AddParamList()
        {
            int iCount = 0;
            paramList.Add("D81_1_ENAB", ++iCount);
            paramList.Add("D81_1_PKUP_LVL", ++iCount);
            paramList.Add("D81_1_PKUP_DLY", ++iCount);
            paramList.Add("D81_2_ENAB", ++iCount);
            paramList.Add("D81_2_PKUP_LVL", ++iCount);
            paramList.Add("D81_2_PKUP_DLY", ++iCount);
            paramList.Add("D81_3_ENAB", ++iCount);
            paramList.Add("D81_3_PKUP_LVL", ++iCount);
            paramList.Add("D81_3_PKUP_DLY", ++iCount);
            paramList.Add("D81_4_ENAB", ++iCount);
            paramList.Add("D81_4_PKUP_LVL", ++iCount);
            paramList.Add("D81_4_PKUP_DLY", ++iCount);

        }
        /// <summary>
        /// Empty and not called by the constructor, so paramNoDisplayList stays empty.
        /// </summary>
        public void ParamNoDisplayList()
        {
        }

        /// <summary>
        /// Empty, so alterParamList stays empty.
        /// </summary>
        public void AlterParamList()
        {
        }

    }
}
