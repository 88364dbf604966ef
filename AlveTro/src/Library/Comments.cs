/*
 * Parses comment-group settings, substituting "Invalid" for a blank value on keys ending in
 * "GROUP_" and raising the inherited Invalid flag before the base parser stores the pair. The skip
 * list is empty, so every key is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlveTro.Library;

namespace AlveTro.Library
{
    public class Comments : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public Comments(string name, int id = 1) : base(name, id)
        {
            this.AddParamList();
            this.ParamNoDisplayList();
        }
        private void AddParamList()
        {
            //PARAM NAME
            int iSeq = 0;
            this.paramList.Add("GROUP", ++iSeq);
        }
        public void ParamNoDisplayList()
        {
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {

            var props = kvp.Split('=');
            string param = props[0].Trim();

            string val = props.Count() > 1 ? props[1].Trim() : "";

            // Only keys with a "GROUP_" suffix are checked; the plain "GROUP" key is not.
            if (param.EndsWith("GROUP_"))
            {
                if (string.IsNullOrEmpty(val))
                {
                    val = "Invalid";
                    // Once set, the flag stays true; nothing here clears it.
                    this.Invalid = true;
                }
                kvp = param + "=" + val;
            }



            if (!this.paramNoDisplayList.ContainsKey(param))
            {
                // The single listed key maps to 1 and unlisted keys fall back to 1, so every pair
                // is stored with sequence 1.
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
