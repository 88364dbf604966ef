/*
 * Settings object for twelve control-command entries, SPC1 to SPC12. Each parsed key=value line is
 * stored through the base class under the key's sequence number. The value then becomes the name
 * of the matching entry in Device.vControlCommands.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace QuadeVo.Library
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

        /// <summary>
        /// Sequence numbers follow insertion order, from SPC1 = 1 to SPC12 = 12; a second call
        /// throws on the duplicate keys.
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("SPC1", ++i);
            paramList.Add("SPC2", ++i);
            paramList.Add("SPC3", ++i);
            paramList.Add("SPC4", ++i);
            paramList.Add("SPC5", ++i);
            paramList.Add("SPC6", ++i);
            paramList.Add("SPC7", ++i);
            paramList.Add("SPC8", ++i);
            paramList.Add("SPC9", ++i);
            paramList.Add("SPC10", ++i);
            paramList.Add("SPC11", ++i);
            paramList.Add("SPC12", ++i);
        }

        public void ParamNoDisplayList()
        {

        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] kvpList = kvp.Split('=');
            string param1 = kvpList[0].Trim();
            string param2 = kvpList.Count() > 1 ? kvpList[1].Trim() : "";

            if (!paramNoDisplayList.ContainsKey(param1))
            {
                // Unknown keys fall back to sequence 1. Example: "SPC3 = Pump" gives seq 3, so
                // after base storage vControlCommands[2] is renamed "Pump"; the rename is skipped
                // when fewer than seq entries exist.
                seq = paramList.ContainsKey(param1) ? paramList[param1] : 1;
                base.ParseKVP(kvp, seq);

                //Set node name as per the value
                if (Device.vControlCommands.Count >= seq)
                {
                    Device.vControlCommands[seq - 1].SetName(param2);
                }
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
