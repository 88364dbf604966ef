/*
 * Rewrites raw name=value lines for a directional element into display text before the base parser
 * stores them. The constructor numbers seven known names 1 to 7 in paramList. ParseKVP takes the
 * sequence from there, then, for those names, splits the value into entries, turns flags into
 * Enabled or Disabled and levels into unit-suffixed text, and marks unparseable entries as
 * Invalid. The rebuilt line is passed on unless its name is in paramNoDisplayList, which stays
 * empty as constructed.
 */
using System.Globalization;
namespace AlveTro.Library
{
    using AlveTro.ExtensionMethods;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// Represents a class to handle directional element.
    /// </summary>
    public class DirectionalElement : SettingObject
    {
        /// <summary>
        /// Maps each known parameter name to its display sequence; names not found fall back to
        /// sequence 1 in ParseKVP.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>(); 
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public DirectionalElement(string name, int id = 1) : base(name, id)
        {
            this.AddParamList();
            this.ParamNoDisplayList();
        }
        /// <summary>
        /// Sequences come from ++i starting at 0, so OVERRIDE_ENAB is 1 and THREEI0_LVL is 7;
        /// Dictionary.Add throws ArgumentException if a name is added twice, so this runs once per
        /// object.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("OVERRIDE_ENAB", ++i);
            paramList.Add("NEGA_SEQ_ENAB", ++i);
            paramList.Add("V2_LVL", ++i);
            paramList.Add("I2_LVL", ++i);
            paramList.Add("ZERO_SEQ_ENAB", ++i);
            paramList.Add("THREEV0_LVL", ++i);
            paramList.Add("THREEI0_LVL", ++i);
        }
        public void ParamNoDisplayList()
        {

        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used; a line with no '=' gives an empty value.
            string[] a = kvp.Split('=');

            string paramsName = a[0].Trim();
            string paramVal = a.Count() > 1 ? a[1].Trim() : "";
            seq = paramList.ContainsKey(paramsName) ? paramList[paramsName] : 1;
            
            if (paramsName == "OVERRIDE_ENAB")
            {
                // Each entry must parse as an int; the switch then compares the original text, so
                // "1" becomes Enabled while "0", "7" and "01" all become Disabled, and "x" becomes
                // Invalid and sets the object's Invalid flag.
                var tempVals = paramVal.SplitParamValue();
                for(var h = 0; h < tempVals.Count; h++) 
                {
                    int iTemp;
                    if (int.TryParse(tempVals[h], out iTemp) == false)
                    {
                        tempVals[h] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (tempVals[h])
                        {
                            case "0": tempVals[h] = "Disabled"; break;
                            case "1": tempVals[h] = "Enabled"; break;
                            default: tempVals[h] = "Disabled"; break;
                        }
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }
            if (paramsName == "NEGA_SEQ_ENAB")
            {
                // Same rules as OVERRIDE_ENAB except that integers other than "0" and "1" map to
                // Enabled, so "2" or "01" becomes Enabled.
                var tempVals = paramVal.SplitParamValue();
                for (var h = 0; h < tempVals.Count; h++)
                {
                    int iTemp;
                    if (int.TryParse(tempVals[h], out iTemp) == false)
                    {
                        tempVals[h] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (tempVals[h])
                        {
                            case "0": tempVals[h] = "Disabled"; break;
                            case "1": tempVals[h] = "Enabled"; break;
                            default: tempVals[h] = "Enabled"; break;
                        }
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }
            if (paramsName == "V2_LVL")
            {
                var tempVals = paramVal.SplitParamValue();
                for (var h = 0; h < tempVals.Count; h++)
                {
                    double dTemp;
                    // Parsing uses the invariant culture with thousands separators allowed, so
                    // "1,234.56" is read as 1234.56; the output is one decimal in the current
                    // culture's formatting plus " V", for example "12.34" becoming "12.3 V".
                    if (double.TryParse(tempVals[h], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dTemp) == false)
                    {
                        tempVals[h] = "Invalid"; 
                        Invalid = true;
                    }
                    else
                    {
                        tempVals[h] = dTemp.ToString("0.0") + " V";
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }
            if (paramsName == "I2_LVL")
            {
                var tempVals = paramVal.SplitParamValue();
                for (var h = 0; h < tempVals.Count; h++)
                {
                    double dTemp;
                    if (double.TryParse(tempVals[h], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dTemp) == false)
                    {
                        tempVals[h] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Unlike V2_LVL, a valid current keeps its original text and only gains "
                        // A", so "0.50" stays "0.50 A" rather than being rounded.
                        tempVals[h] = tempVals[h] + " A";
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }
            if (paramsName == "ZERO_SEQ_ENAB")
            {
                // Mapped like NEGA_SEQ_ENAB: any integer other than "0" gives Enabled.
                var tempVals = paramVal.SplitParamValue();
                for (var h = 0; h < tempVals.Count; h++)
                {
                    int iTemp;
                    if (int.TryParse(tempVals[h], out iTemp) == false)
                    {
                        tempVals[h] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        switch (tempVals[h])
                        {
                            case "0": tempVals[h] = "Disabled"; break;
                            case "1": tempVals[h] = "Enabled"; break;
                            default: tempVals[h] = "Enabled"; break;
                        }
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }
            if (paramsName == "THREEV0_LVL")
            {
                var tempVals = paramVal.SplitParamValue();
                for (var h = 0; h < tempVals.Count; h++)
                {
                    double dTemp;
                    if (double.TryParse(tempVals[h], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dTemp) == false)
                    {
                        tempVals[h] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        double range;
                        // The second parse yields the same number as dTemp; only values from 1 to
                        // 10 inclusive are reformatted, so "5" becomes "5.0 V" while "12" or "0.5"
                        // stays as raw text with no unit.
                        if (double.TryParse(tempVals[h], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out range) != false)
                        {
                            if (range >= 1 && range <= 10)
                                tempVals[h] = dTemp.ToString("0.0") + " V";
                        }
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }
            if (paramsName == "THREEI0_LVL")
            {
                var tempVals = paramVal.SplitParamValue();
                for (var h = 0; h < tempVals.Count; h++)
                {
                    double dTemp;
                    if (double.TryParse(tempVals[h], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dTemp) == false)
                    {
                        tempVals[h] = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // As with I2_LVL, the original text is kept and " A" appended.
                        tempVals[h] = tempVals[h] + " A";
                    }
                }
                string joinVal = tempVals.JoinParamValues();
                kvp = paramsName + "=" + joinVal;
            }

            // The check comes after the rewrite, so a hidden name can still have set Invalid even
            // though its line is never stored.
            if (!paramNoDisplayList.ContainsKey(paramsName))
                base.ParseKVP(kvp, seq);
        }

        /// <summary>
        /// Adds nothing to the base XML output.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
