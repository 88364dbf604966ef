/*
 * Turns the raw KEY=VALUE lines of a record-length settings block into display entries. Known keys
 * are matched by prefix, renamed to readable names and given units or words, then passed to
 * SettingObject.ParseKVP, which stores them in cProperties with a sequence number. The constructor
 * must fill paramList before any parsing, because each entry's sequence is looked up there by its
 * final, renamed key. A value that fails to parse is shown as the text Invalid and flags the whole
 * object invalid rather than the single entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Linq;

namespace AlveTro.Library
{
    /// <summary>
    /// Record length Setting - Fault Class
    /// </summary>
    public class RecordLength : SettingObject
    {
        #region Constructor

        /// <summary>
        /// Display order by final key name, numbered from 1 by AddParamList; keys missing here get
        /// sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new();

        /// <summary>
        /// Keys that are parsed but never stored; empty for this class, so every line reaches the
        /// base list.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();

        public RecordLength(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        #endregion
        /// <summary>
        /// Parse Key value pair to add in list
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // The value is only the text between the first and second '='; a line with no '=' gets
            // an empty value, which then fails any numeric parse.
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            var value = array.Count() > 1 ? array[1].Trim() : "";

            if (key.StartsWith("LENGTH"))
            {
                key = "Fault_Record_Length";

                float x = 0;

                // Parsed with the invariant culture and thousands separators allowed, then shown
                // with one decimal in the current culture, so "1,234.56" becomes "1234.6 s" under
                // an English culture.
                if (!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value = x.ToString("0.0") + " s";
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("TRANS_PRE_TRIG_LEN"))
            {
                key = "Prefault_Time";

                float x = 0;

                if (!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value = x.ToString("0.00") + " s";
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("ENABLED"))
            {
                key = "Trend_Logging_Enable";

                var n = 0;

                if (!int.TryParse(value, out n))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Any integer other than 1 counts as off, so "0" and "2" both give Disabled.
                    value = int.Parse(value) == 1 ? "Enabled" : "Disabled";
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("EVENT_AUTO_SAVE"))
            {
                // This key is not renamed, so a longer key that only starts with EVENT_AUTO_SAVE
                // keeps its full name, misses paramList and gets sequence 1.
                var n = 0;

                if (!int.TryParse(value, out n))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value = int.Parse(value) == 1 ? "Enabled" : "Disabled";
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("TRENDRATE"))
            {
                key = "Trend_Sampling";

                var n = 0;

                if (!int.TryParse(value, out n))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Appends the unit to the original text, so "15" becomes "15 minutes/sample"
                    // and "015" keeps its leading zero.
                    value += " minutes/sample";
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("TOPOIL"))
            {
                var n = 0;

                if (!int.TryParse(value, out n))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value = int.Parse(value) == 1 ? "Sensed" : "Calculated";
                }

                kvp = key + "=" + value;
            }

            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Lookup uses the renamed key, so "TRENDRATE=15" lands at sequence 4 as
                // Trend_Sampling.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;

                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Format xml of setting passed in parameter
        /// </summary>
        /// <param name="e"></param>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Add parameters in list
        /// </summary>
        public void AddParamList()
        {
            // Calling AddParamList a second time throws, because Dictionary.Add rejects the
            // duplicate keys.
            int i = 0;
            paramList.Add("Fault_Record_Length", ++i);
            paramList.Add("Prefault_Time", ++i);
            paramList.Add("Trend_Logging_Enable", ++i);
            paramList.Add("Trend_Sampling", ++i);
            paramList.Add("EVENT_AUTO_SAVE", ++i);
            paramList.Add("TOPOIL", ++i);
        }

        /// <summary>
        /// Add parameters in list those is not for displaying
        /// </summary>
        public void ParamNoDisplayList()
        {
        }
    }
}
