/*
 * Converts the key=value lines of an impedance settings block into readable properties and
 * detector flag records. ParseKVP resolves index keys to channel names through GetIndexData and
 * turns rate-of-change counts into cycles and seconds. It then hands the line to the base class,
 * except for keys ending in _A, which fill a Detector in vDetector instead. FormatXml emits the
 * base properties followed by one Detector element per collected entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Impedance : SettingObject
    {
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();
        /// <summary>
        /// GetIndexData fills this name table on first use and reuses it afterwards, so later
        /// changes to the Device lists are not seen. If those lists were empty, the table is built
        /// again on each call.
        /// </summary>
        private List<string> dataIndexList = new List<string>();

        public Impedance(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            var tokens = kvp.Split('=');
            var key = tokens[0].Trim();
            var data = tokens.Count() > 1 ? tokens[1].Trim() : "";
            if (key == "UNIT") {
                sUnit = data;
            } else if (key.EndsWith("INDEX")) {
                long val = 0;
                if (long.TryParse(data, out val))
                {
                    data = GetIndexData(int.Parse(data));
                    Invalid = false;
                }
                else
                {
                    data = "Invalid";
                    Invalid = true;
                }
                kvp = key + "=" + data;
            } else if (key == "ROC_INT") {
                if (string.IsNullOrEmpty(data)) data = "0";
                long val = 0;
                if (long.TryParse(data, out val))
                {
                    double dCycle = (Convert.ToInt32(data) / 2.0);
                    kvp = key + "=" + string.Format("{0:.0}", dCycle) + " Cycle(s)";
                    Invalid = false;
                }
                else
                {
                    kvp = key + "=Invalid";
                    Invalid = true;
                }
            } else if (key == "ROC_MIN" || key == "ROC_MAX" || key == "CIRC_RAD") {
                // Only the two ROC keys are renamed; CIRC_RAD keeps its name but gets the same
                // unit and zero default.
                if (key == "ROC_MIN") key = "Minimum_Change";
                if (key == "ROC_MAX") key = "Maximum_Change";
                if (string.IsNullOrEmpty(data)) data = "0";
                kvp = key + "=" + data + " Sec Ohm";
                Invalid = false;
            } else if (key == "ROC_D") {
                key = "Definite_Delay";
                if (string.IsNullOrEmpty(data)) data = "0";
                long val = 0;
                if (long.TryParse(data, out val))
                {
                    // The raw count divided by 120 gives seconds, e.g. 240 gives 2 seconds.
                    decimal microseconds = Math.Round(decimal.Parse(data) / 120, 5);
                    kvp = key + "=" + $"{microseconds}" + " Sec";
                    Invalid = false;
                }
                else
                {
                    kvp = key + "=Invalid";
                    Invalid = true;
                }
            }


            var tails = key;
            if (tails.EndsWith("_A"))
            {
                var names = tails.Split('_');
                var det = names[0];
                if (det.Length == 1) det += "_" + names[1];

                // The detector name is the full key with an IMPE_ prefix, e.g. "ZONE_A" gives
                // "IMPE_ZONE_A", so each _A key gets its own detector.
                det = "IMPE_" + tails;
                if (!vDetector.ContainsKey(det))
                {
                    vDetector.Add(det, new Detector(det));
                }

                var detector = vDetector[det];

                if (detector != null)
                {
                    long val = 0;
                    if (long.TryParse(data, out val))
                    {
                        data = CommonLib.ConvertDecimalToBinary(val);
                        // Reversed so the last character of the binary string becomes flag 0; '1'
                        // maps to 1 and any other character to 0.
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
            else {

                // Only keys not ending in _A reach the base class.
                base.ParseKVP(kvp);
            }
        }
        
        public override void FormatXml(XmlElement e)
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

        private string GetIndexData(int index)
        {
            try
            {
                // The table lists analog inputs, then summations, then three identical entries for
                // each sequence object. For example, two inputs, one summation and one sequence
                // fill positions 0-1, 2 and 3-5.
                if(dataIndexList.Count == 0)
                {
                    foreach(ISettingObject obj in Device.vAnalogInputs)
                    {
                        dataIndexList.Add(obj.Name());
                    }
                    foreach (ISettingObject obj in Device.vSummations)
                    {
                        dataIndexList.Add(obj.Name());
                    }
                    foreach (ISettingObject obj in Device.vSequence)
                    {
                        dataIndexList.Add(obj.Name() );
                        dataIndexList.Add(obj.Name());
                        dataIndexList.Add(obj.Name());
                    }
                }

                // A position past the end falls through to Invalid. A negative position makes the
                // list indexer throw; the exception is caught, written to the console, and Invalid
                // is returned.
                if(dataIndexList.Count > index)
                {
                    return dataIndexList[index].ToString();
                }
            }
            catch (Exception e)
            {
                Console.Write($"{e.Message} {e.InnerException} {e.StackTrace}");
            }
            return "Invalid";
        }
    }
}
