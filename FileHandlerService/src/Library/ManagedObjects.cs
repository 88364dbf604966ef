/*
 * Two setting objects read key=value lines one at a time through ParseKVP, turn some values into
 * readable text, gather detector-related keys into named Detector entries and pass every other
 * line, possibly rewritten, to the base SettingObject. FormatXml then writes the base output
 * followed by one Detector child element per gathered detector. WattsVars also resolves INDEX
 * values to names taken from the Device collections, cached on first use. Detectors build up
 * across calls, so all lines of a section should be parsed before FormatXml is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using static FileHandlerService.Library.CommonLib;

namespace FileHandlerService.Library
{
    public class VirtualInput : SettingObject
    {
        /// <summary>
        /// One Detector per derived name, created by the first key that mentions it, so later keys
        /// with the same prefix update that same Detector.
        /// </summary>
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();

        /// <summary>
        /// The given name is used as both name and index, and the base receives an empty string.
        /// </summary>
        public VirtualInput(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            // Only the first two pieces of the split are read, so a value containing '=' is cut at
            // it, and a line without '=' gets an empty value.
            string[] pair = kvp.Split('=');
            string setting = pair[0].Trim();
            string value = pair.Count() > 1 ? pair[1].Trim() : "";

            // process Unit
            if (setting == "UNIT")
            {
                // UNIT is stored here and is also passed unchanged to the base through the default
                // case below.
                sUnit = value;
            }

            // process Type
            if (setting == "TYPE")
            {
                long newValue = 0;
                // Numeric codes 2 to 6 become type names, e.g. "TYPE=4" goes on as "TYPE=INT32";
                // other numbers stay as digits, and a non-numeric value goes on unchanged without
                // touching Invalid.
                if (long.TryParse(value, out newValue))
                {
                    switch (Int32.Parse(value))
                    {
                        case 2:
                            value = "BOOLEAN";
                            break;
                        case 3:
                            value = "Dbpos";
                            break;
                        case 4:
                            value = "INT32";
                            break;
                        case 5:
                            value = "INT32U";
                            break;
                        case 6:
                            value = "Health";
                            break;
                        default:
                            break;
                    }
                    Invalid = false;
                }
                // Rebuilding kvp means the base stores the translated type name, not the code.
                kvp = setting + "=" + value;
            }

            switch (setting)
            {
                case string r when r.EndsWith("_A"):
                    // Only the text before the first underscore is kept, e.g. "VI2_A" gives the
                    // detector "VI2_State_VI".
                    string detectorName = setting.Split('_')[0] + "_State_VI";
                    if (!vDetector.ContainsKey(detectorName))
                    {
                        vDetector.Add(detectorName, new Detector(detectorName));
                    }
                    Detector newDetector = vDetector[detectorName];
                    if (newDetector != null)
                    {
                        long newValue = 0;
                        if (long.TryParse(value, out newValue))
                        {
                            // If the helper yields the digits "110" (for 6), the reversal gives
                            // bsFlags [0,1,1], so position 0 holds the last digit.
                            List<int> li = CommonLib.ConvertDecimalToBinary(newValue).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                            newDetector.bsFlags = li;
                        }
                        else
                        {
                            // A non-numeric value only marks the detector; any bsFlags from an
                            // earlier line stay.
                            newDetector.flagInvaild = true;
                        }
                    }
                    break;
                default:
                    // Every key not ending in "_A", including UNIT and TYPE, is stored by the
                    // base.
                    base.ParseKVP(kvp);
                    break;
            }
        }

        public override void FormatXml(XmlElement e)
        {
            // Base content comes first, then the detectors gathered during parsing.
            base.FormatXml(e);
            XmlDocument doc = e.OwnerDocument;

            foreach (string key in vDetector.Keys)
            {
                var d = vDetector[key];
                // The element comes from the owner document so it can be appended under e.
                var detailEle = doc.CreateElement("Detector");
                d.FormatXml(detailEle);
                e.AppendChild(detailEle);
            }
        }

    }

    public class WattsVars : SettingObject
    {
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();
        /// <summary>
        /// Names used to resolve INDEX values by position; filled on the first lookup.
        /// </summary>
        private List<string> dataIndexList = new List<string>();

        public WattsVars(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }
        /// <summary>
        /// The if/else chain only rewrites kvp and sets Invalid; the switch below then decides
        /// whether a Detector or the base stores the line.
        /// </summary>
        public override void ParseKVP(string kvp)
        {
            string[] pair = kvp.Split('=');
            string setting = pair[0].Trim();
            string value = pair.Count() > 1 ? pair[1].Trim() : "";

            // process Unit
            if (setting == "UNIT")
            {
                sUnit = value;
            }
            // process WATTS1/2-ROC, VARS ROC(Cycle)
            else if (setting == "WATTS1ROC_INT" || setting == "WATTS2ROC_INT" || setting == "VARSROC_INT" )
            {
                // An empty value counts as 0, which is written as ".0 Cycle(s)".
                if (string.IsNullOrEmpty(value)) value = "0";
                long newValue = 0;
                if (long.TryParse(value, out newValue))
                {
                    // The count is halved and written with one decimal and no forced leading
                    // digit, e.g. "3" gives "1.5 Cycle(s)" and "1" gives ".5 Cycle(s)".
                    double newData = (Convert.ToInt32(value) / 2.0);
                    kvp = setting + "=" + string.Format("{0:.0}", newData) + " Cycle(s)";
                    Invalid = false;
                }
                else
                {
                    kvp = setting + "=Invalid";
                    Invalid = true;
                }
            }
            // process Detail
            else if (setting.EndsWith("INDEX")) 
            {
                long newValue = 0;
                if (long.TryParse(value, out newValue))
                {
                    int index = int.Parse(value);
                    // A numeric index becomes the name at that position, and the rewritten line
                    // reaches the base through the default case.
                    value = GetIndexData(index);
                    Invalid = false;
                }
                else
                {
                    value = "Invalid";
                    Invalid = true;
                }
                kvp = setting + "=" + value;
            }

            switch (setting)
            {
                case string s when s.EndsWith("_T") || s.EndsWith("_T1") || s.EndsWith("_T2"):
                    string[] parts = setting.Split('_');
                    string detectorName = parts[0];
                    // The detector name joins all underscore segments except the last one.
                    for (int i = 1; i < parts.Count() - 1; i++)
                    {
                        detectorName += "_" + parts[i];
                    }
                    // update T -> T / T1 / T2
                    if (setting.EndsWith("_T1"))
                    {
                        // With the suffix number added, T, D and A keys of the same group fill one
                        // Detector, e.g. "X_Y_T1", "X_Y_D1" and "X_Y_A1" all go to "X_Y_1".
                        detectorName += "_1";
                    }
                    else if (setting.EndsWith("_T2"))
                    {
                        detectorName += "_2";
                    }
                    if (!vDetector.ContainsKey(detectorName))
                    {
                        vDetector.Add(detectorName, new Detector(detectorName));
                    }
                    Detector newDetector = vDetector[detectorName];
                    if (newDetector != null)
                    {
                        if (setting.StartsWith("W"))
                        {
                            // The value is not checked; "100" on a key starting with "W" becomes
                            // "100 W", and any other key gets " Var".
                            newDetector.fThreshold = value + " W";
                        }
                        else
                        {
                            newDetector.fThreshold = value + " Var";
                        }
                    }
                    break;
                case string s when s.EndsWith("_D") || s.EndsWith("_D1") || s.EndsWith("_D2"):
                    string[] parts1 = setting.Split('_');
                    string detectorName1 = parts1[0];
                    for (int i = 1; i < parts1.Count() - 1; i++)
                    {
                        detectorName1 += "_" + parts1[i];
                    }
                    // update D -> D / D1 / D2
                    if (setting.EndsWith("_D1"))
                    {
                        detectorName1 += "_1";
                    } 
                    else if (setting.EndsWith("_D2"))
                    {
                        detectorName1 += "_2";
                    }

                    if (!vDetector.ContainsKey(detectorName1))
                    {
                        vDetector.Add(detectorName1, new Detector(detectorName1));
                    }

                    Detector newDetector1 = vDetector[detectorName1];
                    if (newDetector1 != null)
                    {
                        decimal result;
                        result = new decimal();
                       
                        if (decimal.TryParse(value, out result))
                        {
                            // The value is divided by 120 and rounded to five places, e.g. "60"
                            // gives 0.5 and "1" gives 0.00833.
                            newDetector1.iDelay = $"{Math.Round((decimal.Parse(value) / 120), 5)}";
                        }
                        else
                        {
                            newDetector1.iDelay = "Invalid";
                        }
                    }
                    break;
                case string s when s.EndsWith("_A") || s.EndsWith("_A1") || s.EndsWith("_A2"):

                    string[] parts2 = setting.Split('_');
                    string detectorName2 = parts2[0];
                    for (int i = 1; i < parts2.Count() - 1; i++)
                    {
                        detectorName2 += "_" + parts2[i];
                    }
                    // update A -> A1 / A2
                    if (setting.EndsWith("_A1"))
                    {
                        detectorName2 += "_1";
                    }
                    else if (setting.EndsWith("_A2"))
                    {
                        detectorName2 += "_2";
                    }
                    if (!vDetector.ContainsKey(detectorName2))
                    {
                        vDetector.Add(detectorName2, new Detector(detectorName2));
                    }
                    Detector newDetector2 = vDetector[detectorName2];
                    if (newDetector2 != null)
                    {
                        long newValue = 0;
                        if (long.TryParse(value, out newValue))
                        {
                            List<int> li = CommonLib.ConvertDecimalToBinary(newValue).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                            // Same bit-flag conversion as in VirtualInput.
                            newDetector2.bsFlags = li;
                        }
                        else
                        {
                            newDetector2.flagInvaild = true;
                        }
                    }
                    break;
                default:
                    // T, D and A keys never reach the base, so their values appear only inside
                    // Detector elements.
                    base.ParseKVP(kvp);
                    break;
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            XmlDocument doc = e.OwnerDocument;

            foreach (string key in vDetector.Keys)
            {
                var d = vDetector[key];
                var detailEle = doc.CreateElement("Detector");
                d.FormatXml(detailEle);
                e.AppendChild(detailEle);
            }
        }

        /// <summary>
        /// Returns the name at position index, or "Invalid" when none exists.
        /// </summary>
        private string GetIndexData(int index)
        {
            try
            {
                // The list is built only when it is empty, so names added to Device later are not
                // seen, and an empty source is read again on each call.
                if (dataIndexList.Count == 0)
                {
                    foreach (var item in Device.vAnalogInputs)
                    {
                        dataIndexList.Add(item.Name());
                    }

                    foreach (var item in Device.vSummations)
                    {
                        dataIndexList.Add(item.Name());
                    }

                    // Each sequence takes three consecutive positions; with two analog inputs and
                    // one summation, indexes 3, 4 and 5 all give the first sequence name.
                    foreach (var item in Device.vSequence)
                    {
                        dataIndexList.Add(item.Name());
                        dataIndexList.Add(item.Name());
                        dataIndexList.Add(item.Name());
                    }
                }

                // An index past the end falls through to "Invalid"; a negative index passes this
                // test, throws on access, is written to the console and also ends as "Invalid".
                if (dataIndexList.Count > index)
                {
                    return dataIndexList[index].ToString();
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }

            return "Invalid";
        }
    }
}
