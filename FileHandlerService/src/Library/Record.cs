/*
 * Reformats two kinds of record settings for display and lets SettingObject.ParseKVP store every
 * key. TRANS_TRIGGER_MODE becomes "Duration" or "Edge", and keys ending in _LEN get a seconds
 * suffix.
 */
using System;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Record : SettingObject
    {
        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public Record(string name) : base("")
        {
            sName = name;
            // Unlike PmuPhasor, both name and index are set, so Index() returns the given name.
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

            if (param == "TRANS_TRIGGER_MODE")
            {
                // The value must be an integer string or Convert.ToInt32 throws. Only the DURATION
                // value of TransTriggerMode gives "Duration"; every other integer gives "Edge".
                comment = (Convert.ToInt32(comment) == (int)TransTriggerMode.DURATION) ? "Duration" : "Edge";
                kvp = param + "=" + comment;
            }
            else if (param.EndsWith("_LEN"))
            {
                // For example "X_LEN=2" is stored as "2 Sec", and an empty value becomes " Sec".
                kvp = param + "=" + comment + " Sec";
            }
            base.ParseKVP(kvp);
        }

        //*****************************************************************************
        //FUNCTION: Misc.
        //****************************************************************************
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
