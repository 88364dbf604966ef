/*
 * Stores the setting group name lines SG1 to SG8 without changing keys or values, only giving each
 * its display order from paramList; any other key is stored with sequence 1. The constructor fills
 * paramList before parsing, and the base class does the storage and XML output.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace AlveTro.Library
{
    /// <summary>
    /// Setting group names - Application class
    /// </summary>
    public class SettingGroupNames : SettingObject
    {
        public Dictionary<string, int> paramList = new();

        public Dictionary<string, int> paramNoDisplayList = new();

        /// <summary>
        /// Calling this again throws on the duplicate keys.
        /// </summary>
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
        public SettingGroupNames(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        /// <summary>
        /// Parse Key value pair to add in list
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            var value = array.Count() > 1 ? array[1].Trim() : "";
            // Nothing is filtered because paramNoDisplayList stays empty, so "SG3=Night" is stored
            // as SG3 at sequence 3.
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;

                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Format xml of setting passed in parameter
        /// </summary>
        /// <param name="e"></param>
        public override void FormatXml(XmlElement e)
        {
            // Captions come from the base, so SG1 title-cases to "Sg1" unless an alias exists.
            base.FormatXml(e);
        }
    }
}
