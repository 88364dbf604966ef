/*
 * Parses the external input names EI1 to EI24, storing each through the base and copying the value
 * as the name of the matching entry in Device.vEI. paramList ties each key to a 1-based sequence
 * that is also the vEI index plus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DravaDex.Library
{
    public class ExternalInputs : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public ExternalInputs(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public void AddParamList()
        {
            // The pre-increment gives EI1 sequence 1 and EI24 sequence 24.
            int i = 0;
            paramList.Add("EI1", ++i);
            paramList.Add("EI2", ++i);
            paramList.Add("EI3", ++i);
            paramList.Add("EI4", ++i);
            paramList.Add("EI5", ++i);
            paramList.Add("EI6", ++i);
            paramList.Add("EI7", ++i);
            paramList.Add("EI8", ++i);
            paramList.Add("EI9", ++i);
            paramList.Add("EI10", ++i);
            paramList.Add("EI11", ++i);
            paramList.Add("EI12", ++i);
            paramList.Add("EI13", ++i);
            paramList.Add("EI14", ++i);
            paramList.Add("EI15", ++i);
            paramList.Add("EI16", ++i);
            paramList.Add("EI17", ++i);
            paramList.Add("EI18", ++i);
            paramList.Add("EI19", ++i);
            paramList.Add("EI20", ++i);
            paramList.Add("EI21", ++i);
            paramList.Add("EI22", ++i);
            paramList.Add("EI23", ++i);
            paramList.Add("EI24", ++i);
        }

        public void ParamNoDisplayList()
        {
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text between the first and second '=' becomes the value and the new element
            // name.
            string[] arr = kvp.Split('=');
            string name = arr[0].Trim();
            string value = arr.Count() > 1 ? arr[1].Trim() : "";
            if (paramNoDisplayList.ContainsKey(name))
                return;
            // For example, "EI3=Feeder" gets sequence 3. A key not in paramList falls back to 1
            // and therefore targets vEI[0].
            seq = paramList.ContainsKey(name) ? paramList[name] : 1;
            // When Device.vEI has fewer entries than the sequence, the line is dropped entirely:
            // it is neither stored in the base nor used as a name.
            if (Device.vEI.Count >= seq)
            {
                base.ParseKVP(kvp, seq);
                // Index seq - 1 turns the 1-based sequence into the list index, and the name is
                // set only after the base has taken the line.
                Device.vEI[seq - 1].SetName(value);
            }
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

    }
}
