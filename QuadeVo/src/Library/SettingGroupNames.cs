/*
 * Stores the SG1 to SG8 lines of a setting group list, giving each key a fixed display sequence
 * and passing the line to SettingObject for storage and XML output. The constructor fills both
 * lookup tables before any ParseKVP call, so sequences resolve from the first line parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuadeVo.Library
{
    public class SettingGroupNames : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList =
            new Dictionary<string, int>();
        public SettingGroupNames(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("SG1", ++i);
            paramList.Add("SG2", ++i);
            paramList.Add("SG3", ++i);
            paramList.Add("SG4", ++i);
            paramList.Add("SG5", ++i);
            paramList.Add("SG6", ++i);
            paramList.Add("SG7", ++i);
            paramList.Add("SG8", ++i);
        }
        public void ParamNoDisplayList()
        {
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var kvps = kvp.Split('=');
            var paramNameString = kvps[0].Trim();
            var valString = kvps.Count() > 1 ? kvps[1].Trim() : "";
            if (!paramNoDisplayList.ContainsKey(paramNameString))
            {
                // The match is exact and case-sensitive: SG3 gets sequence 3, while sg3 or any
                // unlisted key falls back to 1.
                seq = paramList.ContainsKey(paramNameString) ? paramList[paramNameString] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
