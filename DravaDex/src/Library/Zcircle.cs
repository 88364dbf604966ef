using System;
using System.Collections.Generic;
using System.Linq;

namespace DravaDex.Library
{
    /// <summary>
    /// Represents a Zcircle setting object, which is used to configure Zcircle parameters for BRISAREN devices.
    /// </summary>
    public class Zcircle:SettingObject
    {
        /// <summary>
        /// Dictionary to store parameter names and their corresponding sequence number
        /// </summary>
        public Dictionary<string,int> paramList=new Dictionary<string,int>();

        /// <summary>
        /// Dictionary to store parameter names that should not be displayed in the XML output
        /// </summary>
        public Dictionary<string,int> paramNoDisplayList=new Dictionary<string,int>();

        /// <summary>
        /// Initializes a new instance of the Zcircle class.
        /// </summary>
        /// <param name="name">The name of the Zcircle setting object.</param>
        /// <param name="id">The ID of the Zcircle setting object. Default is 1.</param>
        public Zcircle(string name, int id = 1) : base(name, id)
        {
            // The constructor fills paramList so ParseKVP can look up a sequence number for each
            // key.
            this.AddParamList();
        }

        /// <summary>
        /// Adds the relevant parameters to the parameter list.
        /// </summary>
        public void AddParamList()
        {
            // Sequence numbers start at 1: ENAB gets 1 and TRIGGER gets 2.
            int seq = 0;
            paramList.Add("ENAB", ++seq);
            paramList.Add("TRIGGER", ++seq);

            // No parameters should be skipped or not displayed for Zcircle
        }

        /// <summary>
        /// Parses the key-value pair string and sets the corresponding property of the Zcircle object.
        /// </summary>
        /// <param name="kvp">The key-value pair string in the format "name=value".</param>
        /// <param name="seq">The sequence number of the parameter. Default is 1.</param>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text between the first and second '=' is kept as the value. A key with no
            // '=' gets an empty value.
            String[] arrStrKVP = kvp.Split('=');
            String key = arrStrKVP[0].Trim();
            string value = arrStrKVP.Count() > 1 ? arrStrKVP[1].Trim() : "";
            // A key not in paramList overrides the caller's seq with 1.
            seq = paramList.ContainsKey(key) ? paramList[key] : 1;

            // Perform data cleaning for specific parameters
            if (key == "ENAB")
            {
                // ENAB values should be converted from 0/1 to Disabled/Enabled
                List<string> valueList = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < valueList.Count; i++)
                {
                    var result = 0;
                    // A non-integer entry becomes "Invalid" and flags the whole object, while the
                    // remaining entries are still converted.
                    if (!int.TryParse(valueList[i], out result))
                    {
                        valueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Any integer other than 0, such as "2" or "-1", maps to "Enabled".
                        valueList[i] = valueList[i] switch
                        {
                            "0" => "Disabled",
                            "1" => "Enabled",
                            _ => "Enabled",
                        };
                    }
                }
                var valueListStr = ExtensionMethods.ExtensionMethods.JoinParamValues(valueList);
                // The kvp is rebuilt so the base class stores the converted text instead of the
                // raw digits.
                kvp = key + "=" + valueListStr;
            }
            else if (key == "TRIGGER")
            {
                // Round the trigger values to one decimal place and add the ohm unit
                List<string> valueList = ExtensionMethods.ExtensionMethods.SplitParamValue(value);
                for (int i = 0; i < valueList.Count; i++)
                {
                    decimal result = 0;
                    // TryParse uses the current culture, so the decimal separator depends on the
                    // host settings.
                    if (!decimal.TryParse(valueList[i], out result))
                    {
                        valueList[i] = "Invalid";
                        this.Invalid = true;
                    }
                    else
                    {
                        // Math.Round on a decimal rounds half to even, so 2.25 becomes "2.2 ohm"
                        // and 2.35 becomes "2.4 ohm". A whole number 3 becomes "3.0 ohm".
                        result = Math.Round(result, 1);
                        valueList[i] = result.ToString("0.0") + " ohm";
                    }
                }
                var valueListStr = ExtensionMethods.ExtensionMethods.JoinParamValues(valueList);
                kvp = key + "=" + valueListStr;
            }

            // Don't display unused parameters
            if (!paramNoDisplayList.ContainsKey(key))
                base.ParseKVP(kvp, seq);
        }

        /// <summary>
        /// Modifies the xml format according to the requirements.
        /// Zcircle has no special formatting requirements, so this method only calls the base formatting.
        /// </summary>
        /// <param name="e">The xml element of the Zcircle object.</param>
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
            // No special formatting needed for Zcircle
        }
    }
}
