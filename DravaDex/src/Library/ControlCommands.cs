/*
 * Parses single-point control command lines SPC1 to SPC12 and forwards each to
 * SettingObject.ParseKVP at its display position. The value also becomes the name of the matching
 * entry in Device.vControlCommands. Keys are matched as written, with no prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    public class ControlCommands : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public ControlCommands(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public void AddParamList()
        {
            int seq = 0;
            paramList.Add("SPC1", ++seq);
            paramList.Add("SPC2", ++seq);
            paramList.Add("SPC3", ++seq);
            paramList.Add("SPC4", ++seq);
            paramList.Add("SPC5", ++seq);
            paramList.Add("SPC6", ++seq);
            paramList.Add("SPC7", ++seq);
            paramList.Add("SPC8", ++seq);
            paramList.Add("SPC9", ++seq);
            paramList.Add("SPC10", ++seq);
            paramList.Add("SPC11", ++seq);
            paramList.Add("SPC12", ++seq);
        }

        public void ParamNoDisplayList()
        {
            
        }

        /// <summary>
        /// Only the text between the first and second '=' is used as the value; "SPC3=Open=X"
        /// yields "Open".
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var words = kvp.Split('=');

            string paramName = words[0].Trim();
            string values = words.Count() > 1 ? words[1].Trim() : "";

            if (!paramNoDisplayList.ContainsKey(paramName))
            {
                // The position doubles as a 1-based index into Device.vControlCommands:
                // "SPC3=Trip" renames vControlCommands[2] to "Trip". Unknown keys get 1 and so
                // rename the first entry. The count check skips the rename when the list is
                // shorter than seq.
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
                if (Device.vControlCommands.Count >= seq)
                {
                    Device.vControlCommands[seq - 1].SetName(values);
                }
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
