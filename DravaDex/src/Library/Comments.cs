/*
 * Handles comment lines by splitting each at '=' and forwarding it to SettingObject.ParseKVP with
 * its display position. A key ending in "GROUP_" with no value is shown as "Invalid" and flags the
 * object. Only the key "GROUP" is listed, at position 1, and every other key also gets 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    public class Comments : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public Comments(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        void AddParamList()
        {
            int seq = 0;
            paramList.Add("GROUP", ++seq);
        }

        public void ParamNoDisplayList()
        {
            
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            var words = kvp.Split('=');

            string paramName = words[0].Trim();
            string[] parseParam = paramName.Split('_');

            string values = words.Count() > 1 ? words[1].Trim() : "";


            // Only keys ending in "GROUP_" are checked. The line is rebuilt from the trimmed key
            // and value, so surrounding spaces are dropped.
            if (paramName.EndsWith("GROUP_"))
            {
                if (String.IsNullOrEmpty(values))
                {
                    values = "Invalid";
                    Invalid = true;
                }
                kvp = paramName + "=" + values;
            }

            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                // The lookup is by exact key, so "GROUP_1" is not found. It and every other key
                // get 1, the same as "GROUP".
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
