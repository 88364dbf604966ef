/*
 * Parses directional-element settings from key=value lines and turns raw numbers into display text
 * before handing each line to the base SettingObject parser. The constructor fills paramList with
 * a fixed sequence number per known key, and ParseKVP passes that number as the sequence for the
 * base call. For each known key, the value is split into parts, each part is checked and
 * rewritten, and the parts are joined back into a new line. A part that does not parse becomes
 * Invalid and sets the object's Invalid flag. FormatXml adds nothing beyond the base output.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuadeVo.Library;
using QuadeVo.Models;
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class DirectionalElement : SettingObject
    {
        /// <summary>
        /// Known keys mapped to sequence numbers 1 to 7, in the order AddParamList adds them.
        /// </summary>
        public Dictionary<string,int> paramList = new Dictionary<string, int>();
        public Dictionary<string,int> paramNoDisplayList = new Dictionary<string, int>();

        /// <summary>
        /// AddParamList must run only once, because Dictionary.Add throws when a key already
        /// exists.
        /// </summary>
        public DirectionalElement(string name, int id=1)
        :base(name,id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        public void AddParamList()
        {
            // Pre-incrementing from 0 gives OVERRIDE_ENAB 1, up to THREEI0_LVL 7.
            int seq=0;
            
            paramList.Add("OVERRIDE_ENAB",++seq);
            paramList.Add("NEGA_SEQ_ENAB",++seq);
            paramList.Add("V2_LVL",++seq);
            paramList.Add("I2_LVL",++seq);
            paramList.Add("ZERO_SEQ_ENAB",++seq);
            paramList.Add("THREEV0_LVL",++seq);
            paramList.Add("THREEI0_LVL",++seq);
            
        }

        public void ParamNoDisplayList()
        {
            
        }

        public override void ParseKVP(string kvp, int seq=1)
        {
            var arrKVP = kvp.Split('=');
            var strName = arrKVP[0].Trim();
            var strValue = arrKVP.Length > 1?arrKVP[1].Trim():"";

            // Keys not in paramList get 1, the same sequence as OVERRIDE_ENAB.
            seq = paramList.ContainsKey(strName)?paramList[strName]:1;
            if(strName=="OVERRIDE_ENAB")
            {
                // Parts are checked one at a time, so a bad part turns only itself into Invalid
                // while the parts around it are still converted.
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    int tryInt = 0;
                    if (!int.TryParse(strValues[i],out tryInt))
                    {
                        strValues[i] = "Invalid";
                        // This method only ever sets Invalid to true, so one bad part under any
                        // key leaves the whole object marked.
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares the text, not the parsed number, so "01" parses but
                        // falls to the default; here the default is Disabled, so "2" or "01" shows
                        // as Disabled.
                        switch(strValues[i])
                        {
                            case "0": strValues[i] = "Disabled"; break;
                            case "1": strValues[i] = "Enabled"; break;
                            default: strValues[i] = "Disabled"; break;

                        }
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }

            // The key checks are separate ifs, but the keys are distinct, so at most one branch
            // runs per line.
            if(strName=="NEGA_SEQ_ENAB")
            {
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    int tryInt = 0;
                    if (!int.TryParse(strValues[i],out tryInt))
                    {
                        strValues[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                         switch(strValues[i])
                        {
                            case "0": strValues[i] = "Disabled"; break;
                            case "1": strValues[i] = "Enabled"; break;
                            // Unlike OVERRIDE_ENAB, the default here is Enabled, so "2" shows as
                            // Enabled.
                            default: strValues[i] = "Enabled"; break;

                        }
                        
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }

            if(strName=="V2_LVL")
            {
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    double tryDouble = 0;

                    if (!double.TryParse(strValues[i],out tryDouble))
                    {
                        strValues[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Parsed and formatted with the current culture to one decimal place, so
                        // "3" becomes "3.0 V" and "12.34" becomes "12.3 V".
                        strValues[i] = tryDouble.ToString("0.0")+" V";
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }

            if(strName=="I2_LVL")
            {
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    double tryDouble = 0;

                    if (!double.TryParse(strValues[i],out tryDouble))
                    {
                        strValues[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The typed text is kept and only a unit is appended, so "0.50" becomes
                        // "0.50 A" without reformatting.
                        strValues[i] = strValues[i]+" A";
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }

            if(strName=="ZERO_SEQ_ENAB")
            {
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    int tryInt = 0;
                    if (!int.TryParse(strValues[i],out tryInt))
                    {
                        strValues[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                         switch(strValues[i])
                        {
                            case "0": strValues[i] = "Disabled"; break;
                            case "1": strValues[i] = "Enabled"; break;
                            // The default is Enabled, as for NEGA_SEQ_ENAB.
                            default: strValues[i] = "Enabled"; break;

                        }
                        
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }

            if(strName=="THREEV0_LVL")
            {
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    double tryDouble = 0;

                    if (!double.TryParse(strValues[i],out tryDouble))
                    {
                        strValues[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only values from 1 to 10 inclusive are reformatted with a V unit; other
                        // numbers stay as typed with no unit, so "5" becomes "5.0 V" while "0.5"
                        // stays "0.5".
                        if(double.TryParse(strValues[i],out var ii) && (ii >= 1 && ii<=10))
                        {
                            strValues[i] = tryDouble.ToString("0.0")+" V";
                        }

                        
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }

            if(strName=="THREEI0_LVL")
            {
                var strValues = strValue.SplitParamValue();
                for (int i=0;i<strValues.Count;i++)
                {
                    double tryDouble = 0;

                    if (!double.TryParse(strValues[i],out tryDouble))
                    {
                        strValues[i] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Same as I2_LVL: the typed text plus an A unit.
                        strValues[i] = strValues[i]+" A";
                    }
                }
                var strOverride = strValues.JoinParamValues();
                kvp = strName + "=" + strOverride;
            }


            // Unless a caller adds keys to paramNoDisplayList, every line reaches the base parser,
            // rewritten for the seven known keys and unchanged otherwise.
            if(!paramNoDisplayList.ContainsKey(strName))
            {
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
           base.FormatXml(e);
        }

    }
}
