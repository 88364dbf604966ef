/*
 * Parses control-command settings keyed SPC1 to SPC12. Each pair is stored through the base parser
 * with the command number as its sequence, and the value also becomes the name of the matching
 * entry in Device.vControlCommands. The skip list is empty, so no key is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlveTro.Library;

namespace AlveTro.Library
{
    public class ControlCommands : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public ControlCommands(string name, int id = 1) : base(name, id)
        {
            this.AddParamList();
            this.ParamNoDisplayList();
        }
        public void AddParamList()
        {
            //PARAM NAME, SEQ, ALTERNATE PARAM NAME
            int iSeq = 0;
            this.paramList.Add("SPC1", ++iSeq);
            this.paramList.Add("SPC2", ++iSeq);
            this.paramList.Add("SPC3", ++iSeq);
            this.paramList.Add("SPC4", ++iSeq);
            this.paramList.Add("SPC5", ++iSeq);
            this.paramList.Add("SPC6", ++iSeq);
            this.paramList.Add("SPC7", ++iSeq);
            this.paramList.Add("SPC8", ++iSeq);
            this.paramList.Add("SPC9", ++iSeq);
            this.paramList.Add("SPC10", ++iSeq);
            this.paramList.Add("SPC11", ++iSeq);
            this.paramList.Add("SPC12", ++iSeq);
        }
        public void ParamNoDisplayList()
        {
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var props = kvp.Split('=');
            string param = props[0].Trim();
            // The value is the text between the first and second '='; an empty string if there is
            // no '='.
            string val = props.Count() > 1 ? props[1].Trim() : "";
            if (!this.paramNoDisplayList.ContainsKey(param))
            {
                // Unknown keys fall back to 1, so they are stored with sequence 1 and also rename
                // the first command when one exists.
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
                // The base parser has already stored the pair; this count check only guards the
                // rename, e.g. SPC5 on a device with 4 commands is stored but renames nothing.
                if (Device.vControlCommands.Count >= seq)
                {
                    Device.vControlCommands[seq - 1].SetName(val);
                }
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
