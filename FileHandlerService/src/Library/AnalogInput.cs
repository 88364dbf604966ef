/*
 * Turns "key=value" setting lines for one analog input into display-ready pairs and collects
 * per-detector settings for XML output. ParseKVP first rewrites unit, module, interval and scale
 * values. It then either routes keys ending in _T, _D or _A into a Detector kept in vDetector,
 * drops a few keys, or hands the rewritten pair to the base class. FormatXml writes the base
 * attributes and then one Detector child per collected detector. Units are appended from sUnit
 * while parsing, so SEC_UNIT must be parsed before thresholds and scale values for those to carry
 * a unit.
 */
using System.Xml;

namespace FileHandlerService.Library
{
    public class AnalogInput : SettingObject
    {
        /// <summary>
        /// Detectors keyed by a name derived from a setting key, such as "H_MAG" from "H_MAG_T";
        /// the threshold, delay and flags settings of one detector share one entry.
        /// </summary>
        private readonly Dictionary<string, Detector> vDetector = new();

        public AnalogInput(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        ~AnalogInput()
        {
            vDetector.Clear();
        }

        public override void ParseKVP(string kvp)
        {
            // Only the text between the first and second '=' is kept as the value; a line with no
            // '=' gets an empty value.
            string[] subs = kvp.Split('=');
            string sKey = subs[0].Trim();
            string sValue = subs.Count() > 1 ? subs[1].Trim() : "";
            // key may be renamed in the first switch, and it, not sKey, drives the second switch.
            string key = sKey;
            string value = sValue;

            switch (sKey)
            {
                case "SEC_UNIT":
                    sUnit = sValue;
                    break;

                case "PRI_UNIT":
                    pUnit = sValue;
                    break;

                case "INPUT_MODULE":
                    // When the module code is a known key with a non-null entry, the value becomes
                    // "code - description" and the pair is rewritten; otherwise kvp passes on
                    // unchanged.
                    if (Device.saModule.Property.ContainsKey(sValue))
                        if (Device.saModule.Property[sValue] is not null)
                        {
                            sValue = sValue + " - " + Device.saModule.Property[sValue];
                            kvp = key + "=" + sValue;
                            Invalid = false;
                        }

                    break;

                case "ROC_INT":
                    // An empty interval is treated as zero.
                    if (string.IsNullOrEmpty(sValue))
                    {
                        sValue = "0";
                    }

                    long _dummy = 0;
                    if (Int64.TryParse(sValue, out _dummy) == true)
                    {
                        // The interval is shown halved, as cycles: "ROC_INT=5" becomes
                        // "ROC_INT=2.5 Cycle(s)".
                        double _tmp = Convert.ToInt32(sValue) / 2d;
                        kvp = key + "=" + string.Format("{0:.0}", _tmp) + " Cycle(s)";
                        Invalid = false;                       
                    }
                    else
                    {
                        // A non-numeric value is replaced by the marker "Invalid" and the object
                        // is flagged.
                        kvp = key + "=Invalid";
                        Invalid = true;
                    }
                    break;

                case "FULL_SCALE":
                    // The key is renamed to label the secondary unit, e.g. "FULL_SCALE=100" with
                    // sUnit "V" becomes "FULL_SCALE_Secondary=100 V".
                    key = "FULL_SCALE_Secondary";
                    kvp = key + "=" + sValue + " " + sUnit;
                    Invalid = false;
                    break;

                case "NOM_VALUE":
                    kvp = key + "=" + sValue + " " + sUnit;
                    Invalid = false;
                    break;
            }

            switch (key)
            {
                // These keys are dropped: they reach neither a detector nor the base class.
                case "PHASE_ERR":
                case "PRI_2":
                case "SEC_2":
                    // NOOP
                    break;

                default:
                    // Threshold key: "H_MAG_T" splits into "H", "MAG", "T", and a one-letter first
                    // part is joined with the second to give "H_MAG", while "THD_T" gives "THD".
                    if (key.EndsWith("_T"))
                    {
                        string[] keys = key.Split('_');
                        string theKey = keys[0];
                        if (theKey.Length == 1)
                        {
                            theKey = theKey + "_" + keys[1];
                        }

                        if (!vDetector.ContainsKey(theKey))
                        {
                            vDetector.Add(theKey, new Detector(theKey));
                        }

                        Detector detector = vDetector[theKey];
                        if (detector != null)
                        {
                            // Percentage-based detectors get a "%" suffix; all others take the
                            // secondary unit.
                            if (key.StartsWith("S_HARM") || key.StartsWith("THD") || key.StartsWith("SAG") || key.StartsWith("SWELL"))
                            {
                                detector.fThreshold = sValue + " %";
                            }
                            else
                            {
                                detector.fThreshold = sValue + " " + sUnit;
                            }

                            // Returning here keeps detector settings out of the base class's
                            // key-value list.
                            return;
                        }
                    }
                    else if (key.EndsWith("_D"))
                    {
                        string[] keys = key.Split('_');
                        string theKey = keys[0];
                        if (theKey.Length == 1)
                        {
                            theKey = theKey + "_" + keys[1];
                        }
                        if (!vDetector.ContainsKey(theKey))
                        {
                            vDetector.Add(theKey, new Detector(theKey));
                        }
                        Detector detector = vDetector[theKey];
                        if (detector != null)
                        {
                            decimal x;
                            if (decimal.TryParse(sValue, out x))
                            {
                                // The delay count is divided by 120 and rounded to five places,
                                // e.g. "60" gives "0.5"; Detector.FormatXml later adds " Sec".
                                detector.iDelay = $"{Math.Round((decimal.Parse(sValue) / 120), 5)}";
                            }
                            else
                            {
                                detector.iDelay = "Invalid";
                            }
                            return;
                        }                
                    }
                    else if (key.EndsWith("_A"))
                    {
                        string[] keys = key.Split('_');
                        string theKey = keys[0];
                        if (theKey.Length == 1)
                        {
                            theKey = theKey + "_" + keys[1];
                        }

                        if (!vDetector.ContainsKey(theKey))
                        {
                            vDetector.Add(theKey, new Detector(theKey));
                        }

                        Detector detector = vDetector[theKey];
                        if (detector != null)
                        {
                            long flagsValue = 0;
                            if (Int64.TryParse(sValue, out flagsValue) == true)
                            {
                                // The flags value expands to a 32-character binary string,
                                // reversed so that list index 0 holds the least significant bit;
                                // e.g. 5 gives [1,0,1,0,...].
                                sValue = CommonLib.ConvertDecimalToBinary(flagsValue);

                                detector.bsFlags = sValue.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                            }
                            else
                            {
                                // A non-numeric flags value marks the detector so that its XML
                                // shows every action as "Invalid".
                                detector.flagInvaild = true;
                            }
                            return;
                        }
                    }
                    else
                    {
                        // Any other key, including those rewritten in the first switch, is stored
                        // by the base class.
                        base.ParseKVP(kvp);
                    }
                    break;
            }
        }

        public override void FormatXml(XmlElement e)
        {
            // Base attributes are written first; the element's "name" attribute is then read to
            // decide which detectors to omit.
            base.FormatXml(e);

            AnalogInput o = this;
            XmlElement p = e;
            XmlDocument xmlDoc = p.OwnerDocument;
            string _Name = e.Attributes["name"].Value;
            foreach (string key in o.vDetector.Keys)
            {
                Detector detector = o.vDetector[key];
                switch (key)
                {
                    // SAG and SWELL detectors are skipped for current channels, whose name
                    // contains ":Ia", ":Ib", ":Ic", ":Iac" or ":In"; ":Invalid" is excluded from
                    // the ":In" match so that an invalid name does not count as a current channel.
                    case "SAG":
                    case "SWELL":
                        switch (_Name)
                        {
                            case string str5 when str5.Contains(":Ia") || str5.Contains(":Ib") || str5.Contains(":Ic"):
                            case string str6 when str6.Contains(":In") && !str6.Contains(":Invalid"):
                            case string str7 when str7.Contains(":Iac"):
                                continue;
                        }

                        break;
                }

                // Every other detector gets its own "Detector" child element, in dictionary
                // enumeration order.
                XmlElement element = xmlDoc.CreateElement("Detector");

                detector.FormatXml(element);

                p.AppendChild(element);
            }
        }
    }
}
