/*
 * Passes each key-value setting line to the base SettingObject with a sequence number looked up in
 * paramList, skipping keys listed in paramNoDisplayList.
 */
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class DNPScale : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public DNPScale(string name, int id = 1)
            : base(name, id)
        {
            AddParamList();
        }

        /// <summary>
        ///  Initialize setting params
        /// </summary>
        private void AddParamList()
        {
        }
        public void ParamNoDisplayList()
        {
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] kvpList = kvp.Split('=');
            string param = kvpList[0].Trim();
            string value = kvpList.Count() > 1 ? kvpList[1].Trim() : "";

            // Both lists are empty as built here, so every key passes the filter and is stored
            // with sequence 1.
            if (!paramNoDisplayList.ContainsKey(param))
            {
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
    }
}
