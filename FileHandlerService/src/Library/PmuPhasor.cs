/*
 * Turns a phasor's key=value settings into display values before SettingObject.ParseKVP stores
 * them and its FormatXml writes them out. The INP_TYPE line is the main case. Its number picks one
 * of the shared Device lists: analog inputs, sequences or summations. The integer already stored
 * under INP_INDEX is then replaced by the name of the item at that position, so the INP_INDEX line
 * has to be parsed before INP_TYPE. The exact keys UNITS, SCALE and PDC_SCALE are never stored, so
 * they do not appear in the XML.
 */
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class PmuPhasor : SettingObject
    {
        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public PmuPhasor(string name): base("")
        {
            // Only the name is set here; sIndex stays the empty string passed to the base
            // constructor, so Index() returns "".
            sName    = name;
        }
        //**********************************************************************************
        //FUNCTION: Parse a key=value setting line
        //**********************************************************************************
        public override void ParseKVP(string kvp)
        {
            // Only the first two '='-separated parts are used, and a line with no '=' gets an
            // empty value.
            string[] kvps = kvp.Split('=');
            string param = kvps[0].Trim();
            string comment = (kvps.Count() > 1) ? kvps[1].Trim() : "";

            // A UNITS key takes its value from pUnit rather than from the file. The exact key
            // "UNITS" is then dropped by the check at the end, so only longer keys beginning with
            // UNITS are stored, and they hold pUnit.
            if (param.StartsWith("UNITS"))
            {
                comment = this.pUnit;
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("INP_TYPE"))
            {

                // INP_INDEX must already be in cProperties as an integer string, which needs its
                // line to be parsed before INP_TYPE; otherwise this lookup or the parse throws.
                int nidx = int.Parse(cProperties["INP_INDEX"]);
                long result;

                // A non-numeric type keeps its raw text and leaves INP_INDEX untouched. Numbers
                // other than 0 to 4 do the same, because the switch has no default.
                if (long.TryParse(comment, out result))
                {
                    switch (int.Parse(comment))
                    {
                        case 0:
                            comment = "AI";
                            // An out-of-range index, negative ones included, stores "Invalid"
                            // under INP_INDEX and flags that key in isInvalidStatusList, which
                            // FormatXml then writes as Invalid="1".
                            if (nidx >= 0 && nidx < Device.vAnalogInputs.Count)
                            {
                                ISettingObject analogInput = Device.vAnalogInputs[nidx];
                                cProperties["INP_INDEX"] = analogInput.Name();
                            }
                             else
                            {
                                // INP_INDEX normally already has an entry here from its own parse
                                // through the base class, so the update branch is the usual path
                                // and Add covers a missing entry.
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 1:
                            comment = "Positive Seq";
                            // The sequence name is split on ':' and the digit 1 is appended to its
                            // second part, so "X:Y" becomes "X:Y1" and "X:Y:Z" becomes "X:Y1:Z". A
                            // name with no ':' stores an empty string.
                            if (nidx >= 0 && nidx < Device.vSequence.Count)
                            {
                                ISettingObject settingObject = Device.vSequence[nidx];
                                string cursourceName = "";
                                string[] sourceNames = settingObject.Name().Split(':');
                                if (sourceNames.Count() == 2)
                                {
                                    cursourceName = sourceNames[0] + ":" + sourceNames[1] + "1";
                                }
                                else if (sourceNames.Count() > 2)
                                {
                                    cursourceName = $"{sourceNames[0]}:{sourceNames[1]}1:{sourceNames[2]}";
                                }
                                cProperties["INP_INDEX"] = cursourceName;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 2:
                            // Same rewrite as the positive case with suffix 2, e.g. "X:Y" becomes
                            // "X:Y2".
                            comment = "Negative Seq";
                            if (nidx >= 0 && nidx < Device.vSequence.Count)
                            {
                                ISettingObject settingObject = Device.vSequence[nidx];
                                string cursourceName = "";
                                string[] sourceNames = settingObject.Name().Split(':');
                                if (sourceNames.Count() == 2)
                                {
                                    cursourceName = sourceNames[0] + ":" + sourceNames[1] + "2";
                                }
                                else if (sourceNames.Count() > 2)
                                {
                                    cursourceName = $"{sourceNames[0]}:{sourceNames[1]}2:{sourceNames[2]}";
                                }
                                cProperties["INP_INDEX"] = cursourceName;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 3:
                            // Same rewrite again with suffix 0, e.g. "X:Y:Z" becomes "X:Y0:Z".
                            comment = "Zero Seq";
                            if (nidx >= 0 && nidx < Device.vSequence.Count)
                            {
                                ISettingObject settingObject = Device.vSequence[nidx];
                                string cursourceName = "";
                                string[] sourceNames = settingObject.Name().Split(':');
                                if (sourceNames.Count() == 2)
                                {
                                    cursourceName = sourceNames[0] + ":" + sourceNames[1] + "0";
                                }
                                else if (sourceNames.Count() > 2)
                                {
                                    cursourceName = $"{sourceNames[0]}:{sourceNames[1]}0:{sourceNames[2]}";
                                }
                                cProperties["INP_INDEX"] = cursourceName;
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                        case 4:
                            comment = "Summation";
                            // Summation names are stored as they are, with no suffix.
                            if (nidx >= 0 && nidx < Device.vSummations.Count)
                            {
                                ISettingObject settingObject = Device.vSummations[nidx];
                                cProperties["INP_INDEX"] = settingObject.Name();
                            }
                            else
                            {
                                cProperties["INP_INDEX"] = "Invalid";
                                if (!isInvalidStatusList.ContainsKey("INP_INDEX"))
                                {
                                    isInvalidStatusList.Add("INP_INDEX", true);
                                }
                                else
                                {
                                    isInvalidStatusList["INP_INDEX"] = true;
                                }
                            }
                            break;
                    }


                }
                // The stored INP_TYPE value is the label, e.g. "1" is stored as "Positive Seq".
                kvp = param + "=" + comment;
            }
            
            else if (param.EndsWith("INDEX"))
            {
                // INP_INDEX also ends with INDEX and lands here, so it is stored as its raw
                // integer, which a later INP_TYPE line replaces.
                kvp =  param + "=" + comment;
                Invalid = false;
            }
            // Every other key goes to the base class, whether or not it was rewritten above. The
            // base uses Dictionary.Add, so a repeated key throws.
            if (!param.Equals("UNITS") && !param.Equals("SCALE") && !param.Equals("PDC_SCALE"))
            {
                base.ParseKVP(kvp);
            }
        }
        //*****************************************************************************
        //FUNCTION: Misc.
        //****************************************************************************
        public override void FormatXml(XmlElement e)
        {
            // Adds nothing beyond the base output.
            base.FormatXml(e);
        }

    }
}
