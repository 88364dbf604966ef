/*
 * Parses a summation's settings much as Sequence does. Keys starting with INPUT are also
 * collected, one InputData per input prefix, instead of being stored as properties. Units, ROC_INT
 * and other plain keys go through SettingObject.ParseKVP, while _T, _D and _A keys fill Detector
 * objects. FormatXml writes the base param elements first, then the Input elements, then the
 * Detector elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Summation : SettingObject
    {
        /// <summary>
        /// Keyed by the detector prefix taken from each _T, _D or _A key.
        /// </summary>
        private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();
        /// <summary>
        /// Keyed by the part of an INPUT key before its first '_', e.g. "INPUT3".
        /// </summary>
        private Dictionary<string, InputData> vInputData = new Dictionary<string, InputData>();
        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public Summation(string name) : base("")
        {
            sName = name;
            sIndex = name;
        }
        //**********************************************************************************
        //FUNCTION: Parse a key=value setting line
        //**********************************************************************************
        public override void ParseKVP(string kvp)
        {
            string[] kvps = kvp.Split('=');
            string param = kvps[0].Trim();
            string comment = (kvps.Count() > 1) ? kvps[1].Trim() : "";
           
            // Here the unit comes from PRI_UNIT. The secondary unit becomes V for kV, A for kA,
            // and the same text otherwise. PRI_UNIT is still stored by the base class.
            if (param == "PRI_UNIT")
            {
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
            
            // An empty value becomes 0 and the value is halved, e.g. "5" is stored as "2.5
            // Cycle(s)".
            if (param == "ROC_INT")
            {
                if (string.IsNullOrEmpty(comment))
                {
                    comment = "0";
                }
                long result;
                if (long.TryParse(comment, out result))
                {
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
            string param2 = param;

            if (param2.EndsWith("_T"))
            {
                // The key is the first '_' part, extended by the second part only when the first
                // is a single character. "ABC_X_T" gives "ABC", while "Q_1_T" gives "Q_1".
                string[] keys = param2.Split('_');
                string key = keys[0];
                if (key.Length == 1)
                {
                    key += "_" + keys[1];
                }
                if (!vDetector.ContainsKey(key))
                {
                    vDetector.Add(key, new Detector(key));
                }

                Detector detector = vDetector[key];
                if (detector != null)
                {
                    // This uses sUnit as set so far, so PRI_UNIT must be parsed before any
                    // threshold.
                    detector.fThreshold = comment + " " + this.sUnit;
                }
            }
            else if (param2.EndsWith("_D"))
            {
                string[] keys = param2.Split('_');
                string key = keys[0];
                if (key.Length == 1)
                {
                    key += "_" + keys[1];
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
                    if (decimal.TryParse(comment, out number))
                    {
                        // Divided by 120 and rounded to 5 places, e.g. 240 gives "2".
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
                if (key.Length == 1)
                {
                    key += "_" + keys[1];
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
                        List<int> textBinary = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        detector.bsFlags = textBinary;
                    }
                    else
                    {
                        // A non-numeric value still sets bsFlags, built from 0, and also marks the
                        // detector with flagInvaild.
                        List<int> textBinary = CommonLib.ConvertDecimalToBinary(Convert.ToInt32(0)).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        detector.bsFlags = textBinary;
                        detector.flagInvaild = true;
                    }
                }
            }
            else if (param.StartsWith("INPUT"))
            {
                // Keys ending in _T, _D or _A take the detector branches above even if they start
                // with INPUT. Otherwise "INPUT3_SCALE" and "INPUT3_INDEX" both update the
                // InputData for "INPUT3".
                string strChannelKey = param2.Split('_')[0];
                string channelNo = param.Substring(5, 1);
                if (!vInputData.ContainsKey(strChannelKey))
                {
                    vInputData.Add(strChannelKey, new InputData(strChannelKey));
                }

                InputData inputData = vInputData[strChannelKey];
                if (inputData != null)
                {
                    // Endings other than SCALE, AOFFSET and INDEX still create the InputData but
                    // set nothing on it.
                    if (param.EndsWith("SCALE"))
                    {
                        inputData.scale = comment;
                    }
                    else if (param.EndsWith("AOFFSET"))
                    {
                        inputData.offset = comment;
                    }
                    else if (param.EndsWith("INDEX"))
                    {
                        long result;

                        if (long.TryParse(comment, out result))
                        {
                            int idx = int.Parse(comment);
                            // Same flat range as in Sequence, analog inputs then summations. An
                            // out-of-range number gives "NULL" and non-numeric text gives
                            // "Invalid", and neither sets an invalid flag.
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
                        }
                        else
                        {
                            comment = "Invalid";
                        }
                        inputData.sName = param;
                        inputData.caption = comment;
                        // The channel is the last character of the prefix, e.g. "3" for "INPUT3".
                        inputData.channel = strChannelKey.Substring(strChannelKey.Length - 1, 1);
                    }
                }
            }
            else
            {
                // INPUT and detector keys never reach the base class, so they are absent from
                // cProperties and from the param elements.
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
            // Inputs are written before detectors, and both come after the param elements.
            foreach (string strKey in vInputData.Keys)
            {
                InputData mInputSettingObj = vInputData[strKey];
                XmlElement pDocItem = d.CreateElement("Input");
                mInputSettingObj.FormatXml(pDocItem);
                e.AppendChild(pDocItem);
            }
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
