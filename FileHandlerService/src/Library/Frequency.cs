/*
 * Turns the key=value lines of one frequency settings block into display properties and detector
 * records. ParseKVP rewrites the keys it recognises into readable values with units and marks bad
 * numbers through Invalid. It then passes the line to the base class, except for keys ending in
 * _T, _D or _A, which fill a Detector in vDetector and stop there. FormatXml writes the base
 * properties and then one Detector element per collected detector, so it belongs after all lines
 * are parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library {
    public class Frequency : SettingObject
    {
        /// <summary>
        /// Detectors are keyed by the key minus its last underscore segment. Whichever of a
        /// detector's _T, _D or _A keys arrives first creates it, and the others then share it.
        /// </summary>
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();

        public Frequency(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used; a line without '=' gets empty data.
            var tokens = kvp.Split('=');
            var key = tokens[0].Trim();
            var data = tokens.Count() > 1 ? tokens[1].Trim() : "";
            if (key == "UNIT") {
                sUnit = data;
            } else if (key == "ROC_INT") {
                if (string.IsNullOrEmpty(data)) data = "0";
                long val = 0;
                if (long.TryParse(data, out val)) {
                    // The raw count is halved and shown to one decimal, e.g. 5 gives "2.5
                    // Cycle(s)". The custom format has no leading digit, so 1 gives ".5".
                    double dCycle = (Convert.ToInt32(data) / 2.0);                    
                    kvp = key + "="+ string.Format("{0:.0}", dCycle) +" Cycle(s)";
                    Invalid = false;
                } else {
                    kvp = key + "=Invalid";
                    Invalid = true;
                }
            } else if (key.EndsWith("IN_INDEX")) {
                long val = 0;
                if (long.TryParse(data, out val))
                {
                    int nIndex = int.Parse(data);
                    // An index outside the analog input list is shown as NULL and still leaves
                    // Invalid false.
                    if (0 <= nIndex && nIndex < Device.vAnalogInputs.Count) {
                        data =  Device.vAnalogInputs[nIndex].Name();
                    } else {
                        data = "NULL";
                    }
                    Invalid = false;
                }
                else
                {
                    data = "Invalid";
                    Invalid = true;
                }
                // Every key ending in IN_INDEX is renamed, so all such keys report under one
                // property name.
                key = "Frequency_Derived_From";
                kvp = key + "=" + data;
            } else if (key == "FILTER") {
                if (string.IsNullOrEmpty(data)) data = "0";
                key = "Frequency_Filter";
                long val = 0;
                if (long.TryParse(data, out val)) {
                    // Each filter step counts as five cycles, e.g. 3 gives "15 Cycle(s)".
                    var cycles = Convert.ToInt32(data) * 5;
                    kvp = key + "=" + cycles.ToString() + " Cycle(s)";
                    Invalid = false;
                } else {
                    kvp = key + "=Invalid";
                    Invalid = true;
                }
            }

            var tails = key;
            if (tails.EndsWith("_T")) {
                // Rejoins all segments but the last, e.g. "HI_LEV_T" gives detector "HI_LEV", the
                // same name its _D and _A keys produce.
                var names = tails.Split('_');
                var det = names[0];
                for (int ix=1; ix < names.Count() - 1; ++ix) {
                    det += "_" + names[ix];
                }

                if (!vDetector.ContainsKey(det))
                {
                    vDetector.Add(det, new Detector(det));
                }

                var detector = vDetector[det];

                if (detector != null)
                {
                    // The threshold keeps the raw text, with no numeric check, plus a Hz suffix.
                    detector.fThreshold = data + " Hz";
                    return;
                }
            } else if (tails.EndsWith("_D")) {
                var names = tails.Split('_');
                var det = names[0];
                for (int ix=1; ix < names.Count() - 1; ++ix) {
                    det += "_" + names[ix];
                }

                if (!vDetector.ContainsKey(det))
                {
                    vDetector.Add(det, new Detector(det));
                }

                var detector = vDetector[det];

                if (detector != null)
                {
                    decimal microseconds = 0;
                    // The delay is the raw value divided by 120 and rounded to five places, e.g.
                    // 60 gives 0.5; non-numeric data stores the text Invalid.
                    if (decimal.TryParse(data, out microseconds))
                        detector.iDelay = $"{Math.Round(decimal.Parse(data) / 120, 5)}";
                    else
                        detector.iDelay = "Invalid";
                    return;
                }
            } else if (tails.EndsWith("_A")) {
                var names = tails.Split('_');
                var det = names[0];
                for (int ix=1; ix < names.Count() - 1; ++ix) {
                    det += "_" + names[ix];
                }

                if (!vDetector.ContainsKey(det))
                {
                    vDetector.Add(det, new Detector(det));
                }

                var detector = vDetector[det];

                if (detector!=null) {
                    long val = 0;
                    if (long.TryParse(data,out val))
                    {
                        data = CommonLib.ConvertDecimalToBinary(val);
                        // The binary string is reversed so its last character lands at index 0;
                        // each '1' becomes 1 and any other character 0.
                        List<int> lfln = data.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        detector.bsFlags = lfln;
                    }
                    else
                    {
                        detector.flagInvaild = true;
                    }
                    return;
                }
            } else {

                // Only non-detector keys get here, rewritten or not; detector keys returned above
                // and never reach the base class.
                base.ParseKVP(kvp);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            var doc = e.OwnerDocument;
            // Detector elements follow the base properties as children of the same node.
            foreach (var key in vDetector.Keys) {
                var ds = vDetector[key];
                var detector = doc.CreateElement("Detector");
                ds.FormatXml(detector);
                e.AppendChild(detector);
            }
        }
    }
}
