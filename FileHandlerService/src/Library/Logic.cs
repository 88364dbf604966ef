/*
 * Interprets the key=value lines of one logic block. Delays become milliseconds, INPUT indexes
 * become source names with a level tag, and operator and inversion codes become words. Keys ending
 * in _A fill Detector flag records instead. GetInputIndex decodes the packed input index against
 * the shared Device collections, so those collections must be loaded before logic lines are
 * parsed. All other lines go to the base class, and FormatXml appends one Detector element per
 * entry after the base properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FileHandlerService.Library
{
    public class Logic : SettingObject
    {
        /// <summary>
        /// Keyed by the first underscore segment of an _A key plus "_State", giving one entry per
        /// distinct first segment.
        /// </summary>
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();

        public Logic(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            var tokens = kvp.Split('=');
            var key = tokens[0].Trim();
            var data = tokens.Count() > 1 ? tokens[1].Trim() : "";
            if (key == "ASSERT_DLY" || key == "REMOVE_DLY") {
                if (string.IsNullOrEmpty(data)) data = "0";
                // The raw value counts 1/120 s steps, so 6 is 6/120 s, i.e. 50 ms. Empty data
                // counts as zero, and non-numeric data makes decimal.Parse throw.
                var dtm = Math.Round(decimal.Parse(data) / 120 * 1000, 5);
                kvp = key + "=" + dtm + " ms";
                Invalid = false;
            }

            if (key.StartsWith("INPUT")) {
                long val = 0;
                if ( long.TryParse(data, out val))
                {
                    var ind = int.Parse(data);
                    data = GetInputIndex(key, ind);
                    Invalid = false;
                }
                else
                {
                    data = "Invalid";
                    Invalid = true;
                }

                kvp = key + "=" + data;
            } else if (key.StartsWith("OPER")) { 
                var flag = "";
                long val = 0;
                if (long.TryParse(data, out val))
                {
                    var ind = int.Parse(data);

                    // Codes outside 0-9 leave the value empty but still count as valid.
                    switch (ind)
                    {
                        case 0: flag = "AND"; break;
                        case 1: flag = "NAND"; break;
                        case 2: flag = "OR"; break;
                        case 3: flag = "NOR"; break;
                        case 4: flag = "XOR"; break;
                        case 5: flag = "XNOR"; break;
                        case 6: flag = "A"; break;
                        case 7: flag = "B"; break;
                        case 8: flag = "NOTA"; break;
                        case 9: flag = "NOTB"; break;
                    }
                    Invalid = false;
                }
                else
                {
                    flag = "Invalid";
                    Invalid = true;
                }

                kvp = key + "=" + flag;
            } else if (key.StartsWith("NOTINP")) { 
                var flag = "";
                long val = 0;
                if (long.TryParse(data, out val))
                {
                    var state = int.Parse(data);

                    // 0 gives NOINV and 1 gives INV; any other number gives an empty value without
                    // setting Invalid.
                    switch (state)
                    {
                        case 0: flag = "NOINV"; break;
                        case 1: flag = "INV"; break;
                    }
                    Invalid = false;
                }
                else
                {
                    flag = "Invalid";
                    Invalid = true;
                }
                
                kvp = key + "=" + flag;
            }

            var tails = key;
            if (tails.EndsWith("_A")) {
                // For example, "G1_A" and any other key that starts with "G1_" and ends in _A
                // share the detector "G1_State".
                var det = tails.Split('_')[0] + "_State";
                if (!vDetector.ContainsKey(det))
                {
                    vDetector.Add(det, new Detector(det));
                }

                var detector = vDetector[det];
                if (detector != null)
                {
                    long val = 0;
                    if (long.TryParse(data,out val))
                    {
                        data = CommonLib.ConvertDecimalToBinary(val);
                        // Reversed so the last binary character becomes flag 0; '1' maps to 1 and
                        // any other character to 0.
                        List<int> lfln = data.Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        detector.bsFlags = lfln;
                    }
                    else
                    {
                        detector.flagInvaild = true;
                    }
                    return;
                }
            }
            else
            {
                // Keys ending in _A returned above. All other lines reach the base class here,
                // including the rewritten INPUT, OPER and NOTINP lines.
                base.ParseKVP(kvp);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
            var doc = e.OwnerDocument;
            foreach (var key in vDetector.Keys)
            {
                var ds = vDetector[key];
                var detector = doc.CreateElement("Detector");
                ds.FormatXml(detector);
                e.AppendChild(detector);
            }
        }

        private string GetInputIndex(string node, int ind)
        {
            var flag = "";
            if (ind >= 0) {
                // The index packs a group and a position: ind / 32 picks the case and ind % 32 the
                // position. For example, 70 gives group 2, position 6, which is vAnalogInputs[6]
                // with [LoLev].
                var units = (Convert.ToInt32(ind / 32));
                var beginIndex = ind % 32;
                // Analog inputs use two groups per tag. The even group covers inputs 0-31 and the
                // odd group adds 32 to reach inputs 32-63, e.g. 33 gives group 1, position 1, so
                // input 33 with [HiLev].
                switch (units)
                {
                    case 0: flag = Device.vAnalogInputs[beginIndex].Name() + " [HiLev]"; break;
                    case 1: beginIndex += 32; flag = Device.vAnalogInputs[beginIndex].Name() + " [HiLev]"; break;
                    case 2: flag = Device.vAnalogInputs[beginIndex].Name() + " [LoLev]"; break;
                    case 3: beginIndex += 32; flag = Device.vAnalogInputs[beginIndex].Name() + " [LoLev]"; break;
                    case 4: flag = Device.vAnalogInputs[beginIndex].Name() + " [+ROC]"; break;
                    case 5: beginIndex += 32; flag = Device.vAnalogInputs[beginIndex].Name() + " [+ROC]"; break;
                    case 6: flag = Device.vAnalogInputs[beginIndex].Name() + " [-ROC]"; break;
                    case 7: beginIndex += 32; flag = Device.vAnalogInputs[beginIndex].Name() + " [-ROC]"; break;
                    case 8: flag = Device.vAnalogInputs[beginIndex].Name() + " [THD]"; break;
                    case 9: beginIndex += 32; flag = Device.vAnalogInputs[beginIndex].Name() + " [THD]"; break;
                    case 10: flag = Device.vAnalogInputs[beginIndex].Name() + " [Harm]"; break;
                    case 11: beginIndex += 32; flag = Device.vAnalogInputs[beginIndex].Name() + " [Harm]"; break;

                    // The summation, sequence, watts and frequency groups use the position
                    // directly with no +32 step, so each group reaches at most 32 entries.
                    case 12: flag = Device.vSummations[beginIndex].Name() + " [HiLev]"; break;
                    case 13: flag = Device.vSummations[beginIndex].Name() + " [LoLev]"; break;
                    case 14: flag = Device.vSummations[beginIndex].Name() + " [+ROC]"; break;
                    case 15: flag = Device.vSummations[beginIndex].Name() + " [-ROC]"; break;

                    // Sequence tags carry a leading digit: groups 16-19 use 1, group 20 uses 2 and
                    // group 21 uses 0.
                    case 16: flag = Device.vSequence[beginIndex].Name() + " [1HiLev]"; break;
                    case 17: flag = Device.vSequence[beginIndex].Name() + " [1LoLev]"; break;
                    case 18: flag = Device.vSequence[beginIndex].Name() + " [1+ROC]"; break;
                    case 19: flag = Device.vSequence[beginIndex].Name() + " [1-ROC]"; break;
                    case 20: flag = Device.vSequence[beginIndex].Name() + " [2HiLev]"; break;
                    case 21: flag = Device.vSequence[beginIndex].Name() + " [0HiLev]"; break;

                    // Groups 22-33 all read vWatts at the same position and repeat the same four
                    // tags in three blocks of four.
                    case 22: flag = Device.vWatts[beginIndex].Name() + " [HiLev]"; break;
                    case 23: flag = Device.vWatts[beginIndex].Name() + " [LoLev]"; break;
                    case 24: flag = Device.vWatts[beginIndex].Name() + " [+ROC]"; break;
                    case 25: flag = Device.vWatts[beginIndex].Name() + " [-ROC]"; break;
                    case 26: flag = Device.vWatts[beginIndex].Name() + " [HiLev]"; break;
                    case 27: flag = Device.vWatts[beginIndex].Name() + " [LoLev]"; break;
                    case 28: flag = Device.vWatts[beginIndex].Name() + " [+ROC]"; break;
                    case 29: flag = Device.vWatts[beginIndex].Name() + " [-ROC]"; break;

                    case 30: flag = Device.vWatts[beginIndex].Name() + " [HiLev]"; break;
                    case 31: flag = Device.vWatts[beginIndex].Name() + " [LoLev]"; break;
                    case 32: flag = Device.vWatts[beginIndex].Name() + " [+ROC]"; break;
                    case 33: flag = Device.vWatts[beginIndex].Name() + " [-ROC]"; break;

                    // A frequency name that does not contain "Freq" gets a "Frequency " prefix,
                    // e.g. "Bus1" shows as "Frequency Bus1 [HiLev]".
                    case 34: flag = (Device.vFrequency[beginIndex].Name().Contains("Freq") ? Device.vFrequency[beginIndex].Name() : "Frequency " + Device.vFrequency[beginIndex].Name()) + " [HiLev]"; break;
                    case 35: flag = (Device.vFrequency[beginIndex].Name().Contains("Freq") ? Device.vFrequency[beginIndex].Name() : "Frequency " + Device.vFrequency[beginIndex].Name()) + " [LoLev]"; break;
                    case 36: flag = (Device.vFrequency[beginIndex].Name().Contains("Freq") ? Device.vFrequency[beginIndex].Name() : "Frequency " + Device.vFrequency[beginIndex].Name()) + " [+ROC]"; break;
                    case 37: flag = (Device.vFrequency[beginIndex].Name().Contains("Freq") ? Device.vFrequency[beginIndex].Name() : "Frequency " + Device.vFrequency[beginIndex].Name()) + " [-ROC]"; break;

                    // EI and logic entries carry no tag. Like analog inputs, EI uses a second
                    // group to reach positions 32-63.
                    case 38: flag = Device.vEI[beginIndex].Name(); break;
                    case 39: beginIndex += 32; flag = Device.vEI[beginIndex].Name(); break;

                    case 40: flag = Device.vLogic[beginIndex].Name(); break;
                }
            } else {
                // Any negative index shows as NULL.
                flag ="NULL";
            }
            // Groups above 40 match no case and return an empty string. The position is not
            // range-checked here, so it must exist in the selected collection.
            return flag;
        }
    }
}
