using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace AlveTro.Library
{
    /// <summary>
    /// External input names. Each DI key names the matching entry in Device.vEI, which GroupLogic
    /// later uses to label EI inputs.
    /// </summary>
    public class ExternalInputs : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// The parameter tables are filled in the constructor so that they are ready before any
        /// ParseKVP call.
        /// </summary>
        public ExternalInputs(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        /// <summary>
        ///  Initialize setting params in External Input Point Setting
        /// </summary>
        public void AddParamList()
        {
            // DI1 to DI24 map to sequences 1 to 24. Each sequence also serves as the one-based
            // position in Device.vEI.
            int seq = 0;
            paramList.Add("DI1", ++seq);
            paramList.Add("DI2", ++seq);
            paramList.Add("DI3", ++seq);
            paramList.Add("DI4", ++seq);
            paramList.Add("DI5", ++seq);
            paramList.Add("DI6", ++seq);
            paramList.Add("DI7", ++seq);
            paramList.Add("DI8", ++seq);
            paramList.Add("DI9", ++seq);
            paramList.Add("DI10", ++seq);
            paramList.Add("DI11", ++seq);
            paramList.Add("DI12", ++seq);
            paramList.Add("DI13", ++seq);
            paramList.Add("DI14", ++seq);
            paramList.Add("DI15", ++seq);
            paramList.Add("DI16", ++seq);
            paramList.Add("DI17", ++seq);
            paramList.Add("DI18", ++seq);
            paramList.Add("DI19", ++seq);
            paramList.Add("DI20", ++seq);
            paramList.Add("DI21", ++seq);
            paramList.Add("DI22", ++seq);
            paramList.Add("DI23", ++seq);
            paramList.Add("DI24", ++seq);
        }
        /// <summary>
        /// Initialize setting params that would not be displayed on HIM and TOR
        /// </summary>
        public void ParamNoDisplayList()
        {
        }
        /// <summary>
        /// Parse a key-value item
        /// </summary>
        /// <param name="kvp"></param>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] kvpList = kvp.Split('=');
            string param = kvpList[0].Trim();
            string value = kvpList.Count() > 1 ? kvpList[1].Trim() : "";

            if (!paramNoDisplayList.ContainsKey(param))
            {
                // A key that is not in paramList gets sequence 1, so it is stored and sorted
                // as if it were DI1, but it renames no input.
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;

                // The key is applied only when Device.vEI already holds that many entries. For
                // example, DI5 needs at least 5. When there are fewer, the key is skipped and
                // neither the setting nor the name is stored.
                if (Device.vEI.Count >= seq)
                {
                    base.ParseKVP(kvp, seq);
                    // The one-based sequence becomes a zero-based index, so DI5 renames vEI[4].
                    if (paramList.ContainsKey(param))
                    {
                        Device.vEI[seq - 1].SetName(value);
                    }
                }
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

    }
}
