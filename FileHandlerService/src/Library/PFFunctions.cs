/*
 * Parses power-factor function settings. A few keys are renamed for display, and per-detector
 * threshold, delay and flag values are collected into Detector objects keyed by a name derived
 * from the key. Keys handled as detector fields never reach the base parser, and FormatXml writes
 * them as child Detector elements after the base output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class PFFunctions : SettingObject
    {
        /// <summary>
        /// Detectors keyed by the name taken from the setting key; entries are created on first
        /// mention by any of the _THR, _DLY or _A keys.
        /// </summary>
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();

        public PFFunctions(string name)
            : base("")
        {
            sName = name;
            sIndex = name;
        }

        public override void ParseKVP(string kvp)
        {
            string[] sArray = kvp.Split('=');
            string key = sArray[0].Trim();
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";

            if (key.StartsWith("INPUT"))
            {
                // The numeric value is resolved against vWatts. When the number is outside that
                // collection, the original pair passes through unchanged and Invalid is left as it
                // was.
                key = "Watts/Vars_Function_To_Monitor";

                long x = 0;
                if (long.TryParse(value, out x))
                {
                    int i = int.Parse(value);

                    if (Device.vWatts.Count > i)
                    {
                        string wattInp = Device.vWatts[i].Name();
                        kvp = key + "=" + wattInp;
                        Invalid = false;
                    }
                }
                else
                {
                    kvp = key + "=Invalid";
                    Invalid = true;
                }
            }
            // The renamed key from the previous branch does not start with MIN_VA, so at most one
            // of these two renames applies.
            if (key.StartsWith("MIN_VA"))
            {
                key = "Dissable_Detector_If_VA_Less_Than";
                kvp = key + "=" + value + " VA";
                Invalid = false;
            }

            if (key.EndsWith("_THR"))
            {
                // The detector name is the text before the first '_', so "UP_THR" feeds detector
                // "UP".
                string name = key.Split('_')[0];
                if (!vDetector.ContainsKey(name))
                {
                    vDetector.Add(name, new Detector(name));
                }
                Detector detector = vDetector[name];
                if (detector != null)
                {
                    detector.fThreshold = value;
                }
            }
            else if (key.EndsWith("_DLY"))
            {
                // A one-character prefix is joined with the next part: "P_1_DLY" feeds detector
                // "P_1", while "UP_DLY" feeds "UP".
                string[] sArry = key.Split('_');
                string name = sArry[0];
                if (name.Length == 1)
                {
                    name = $"{name}_{sArry[1]}";
                }

                if (!vDetector.ContainsKey(name))
                {
                    vDetector.Add(name, new Detector(name));
                }
                Detector detector = vDetector[name];
                if (detector != null)
                {
                    decimal x;
                    if (decimal.TryParse(value, out x))
                    {
                        // The delay is divided by 120 and rounded to five decimal places: "100"
                        // becomes "0.83333" and "240" becomes "2".
                        detector.iDelay = $"{Math.Round(decimal.Parse(value) / 120, 5)}";
                    }
                    else
                    {
                        detector.iDelay = "Invalid";
                    }
                }
            }
            else if (key.EndsWith("_A"))
            {
                string name = key.Split('_')[0];
                if (!vDetector.ContainsKey(name))
                {
                    vDetector.Add(name, new Detector(name));
                }
                Detector detector = vDetector[name];
                if (detector != null)
                {
                    long x = 0;
                    if (long.TryParse(value, out x))
                    {
                        // The reversed character sequence is mapped to 1 or 0 per character, so
                        // the last character of the converted string lands at index 0.
                        List<int> iArray = CommonLib.ConvertDecimalToBinary(x).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        detector.bsFlags = iArray;
                    }
                    else
                    {
                        // A non-numeric flag value leaves bsFlags untouched and only sets the
                        // invalid marker on that detector.
                        detector.flagInvaild = true;
                    }
                }
            }
            else
            {
                // Only keys that are not detector fields are stored by the base, including the
                // renamed INPUT and MIN_VA pairs.
                base.ParseKVP(kvp);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);

            XmlDocument doc = e.OwnerDocument;
            // One Detector element is appended per dictionary entry, after whatever the base class
            // wrote to the element.
            foreach (string key in vDetector.Keys)
            {
                Detector detect = vDetector[key];
                XmlElement xmlDetector = doc.CreateElement("Detector");
                detect.FormatXml(xmlDetector);
                e.AppendChild(xmlDetector);
            }
        }
    }
}
