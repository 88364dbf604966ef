/*
 * Parses a sequence's settings. Unit, rate-of-change interval and input index values are
 * reformatted and stored through SettingObject.ParseKVP. Keys ending in _T, _D or _A are instead
 * grouped by their shared prefix into Detector objects held in vDetector. Threshold text uses
 * sUnit as it stands when the _T line is parsed, so the UNIT line has to come first. FormatXml
 * writes the base param elements, followed by one Detector element per detector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Sequence : SettingObject
    {
        /// <summary>
        /// Keyed by detector prefix. An entry is created by the first _T, _D or _A line that names
        /// it and updated by later ones.
        /// </summary>
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();
        private Dictionary<string, InputData> vInputData = new Dictionary<string, InputData>();

        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public Sequence(string name) : base("")
        {
            sName = name;
            // Both name and index start as the given name; ELEMENT, TYPE and DESC lines later
            // rebuild sName in the base class.
            sIndex = name;
        }
        //**********************************************************************************
        //FUNCTION: Parse a key=value setting line
        //**********************************************************************************
        public override void ParseKVP(string kvp)
        {
            string[] kvps = kvp.Split('=');
            string param = kvps[0].Trim();
            string comment = (kvps.Length > 1) ? kvps[1].Trim() : "";

            if (param == "UNIT")
            {
                // kV and kA keep the primary unit and set the secondary unit to V or A; any other
                // unit is used for both. UNIT itself still reaches the base class and is stored.
                if (comment == "kV")
                {
                    this.pUnit = comment;
                    this.sUnit = "V";
                }
                else if (comment == "kA")
                {
                    this.pUnit = comment;
                    this.sUnit = "A";
                }
                else
                {
                    this.pUnit = comment;
                    this.sUnit = comment; 
                }
            }
            string param2 = param;
            if (param == "ROC_INT")
            {
                // A missing value counts as 0.
                if(string.IsNullOrEmpty(comment))
                {
                    comment = "0";
                }
                long result;
                if (long.TryParse(comment, out result))
                {
                    // The value is halved and shown with one decimal, e.g. "3" becomes "1.5
                    // Cycle(s)".
                    var doubleRes = Convert.ToInt32(comment) / 2.0;
                    kvp = param + "=" + string.Format("{0:.0}", doubleRes) + " Cycle(s)";
                    Invalid = false;
                }
                else
                {
                    kvp = param + "=Invalid";
                    Invalid = true;
                }    
            }
            else if (param.EndsWith("INDEX"))
            {
                long result;

                if (long.TryParse(comment, out result))
                {
                    int idx = int.Parse(comment);
                    // Indexes form one range: analog inputs first, then summations. With 4 analog
                    // inputs and 2 summations, 2 gives vAnalogInputs[2], 5 gives vSummations[1],
                    // and 6 or -1 gives "NULL".
                    if (idx >= 0 && idx < Device.vAnalogInputs.Count)
                    {
                        comment = Device.vAnalogInputs[idx].Name();
                    }
                    else if (idx >= Device.vAnalogInputs.Count && idx < Device.vSummations.Count + Device.vAnalogInputs.Count)
                    {
                        comment = Device.vSummations[idx - Device.vAnalogInputs.Count].Name();
                    }
                    else
                    {
                        comment = "NULL";
                    }
                    // An out-of-range "NULL" is not flagged; only a non-numeric value is.
                    Invalid = false;
                }
                else
                {
                    comment = "Invalid";
                    Invalid = true;
                }
                kvp = param + "=" + comment;
            }
            if (param2.EndsWith("_T"))
            {
                // The detector key is the parameter minus its last '_' part, e.g. "X_Y_T" gives
                // "X_Y". The matching "X_Y_D" and "X_Y_A" lines then update the same Detector.
                string[] keys = param2.Split('_');
                string key = keys[0];
                for (int i = 1; (i < keys.Count()-1); i++)
                {
                    key += "_" + keys[i];
                }

                if (!vDetector.ContainsKey(key))
                {
                    vDetector.Add(key, new Detector(key));
                }

                Detector detector = vDetector[key];
                if (detector != null)
                {
                    // For example "10" with sUnit "V" gives "10 V".
                    detector.fThreshold = comment + " " + this.sUnit;
                }
            }
            else if (param2.EndsWith("_D"))
            {
                string[] keys = param2.Split('_');
                string key = keys[0];
                for (int i = 1; (i < keys.Count() - 1); i++)
                {
                    key += "_" + keys[i];
                }
                if (!vDetector.ContainsKey(key))
                {
                    vDetector.Add(key, new Detector(key));
                }

                Detector detector = vDetector[key];
                if (detector != null)
                {
                    decimal number;
                    number = 0;
                    if(decimal.TryParse(comment, out number))
                    {
                        // The value is divided by 120 and rounded to 5 places, e.g. 60 gives "0.5"
                        // and 1 gives "0.00833".
                        detector.iDelay = $"{Math.Round(decimal.Parse(comment) / 120, 5)}";
                    }
                    else
                    {
                        detector.iDelay = "Invalid";
                    }    
                }
            }
            else if (param2.EndsWith("_A"))
            {
                string[] keys = param2.Split('_');
                string key = keys[0];
                for (int i = 1; (i < keys.Count() - 1); i++)
                {
                    key += "_" + keys[i];
                }
                if (!vDetector.ContainsKey(key))
                {
                    vDetector.Add(key, new Detector(key));
                }

                Detector detector = vDetector[key];
                if (detector != null)
                {
                    long result;

                    if (long.TryParse(comment, out result))
                    {
                        // The text from CommonLib.ConvertDecimalToBinary is reversed, and each
                        // character is mapped to 1 for '1' and to 0 otherwise, giving the
                        // detector's flag list.
                        System.Collections.Generic.List<int> textBinary = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        detector.bsFlags = textBinary;
                    }
                    else
                    {
                        // A non-numeric value leaves bsFlags as it was and only sets flagInvaild.
                        detector.flagInvaild = true;
                    }
                }
            }
            else
            {
                // Only keys that are not detector keys reach the base class, so _T, _D and _A
                // values never appear as param elements.
                base.ParseKVP(kvp);
            }
        }

        //*****************************************************************************
        //FUNCTION: Misc.
        //****************************************************************************
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            XmlDocument d = e.OwnerDocument;
            // Each detector is written as a child of the sequence element, after all the param
            // elements.
            foreach (string strKey in vDetector.Keys)
            {
                Detector pDetectorSettingObj = vDetector[strKey];
                XmlElement pDocItem = d.CreateElement("Detector");
                pDetectorSettingObj.FormatXml(pDocItem);
                e.AppendChild(pDocItem);
            }
        }
    }
}
