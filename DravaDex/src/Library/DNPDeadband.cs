/*
 * Filters deadband key=value lines and passes the rest to the base SettingObject parser, giving
 * each line a sequence number taken from paramList.
 */
namespace DravaDex.Library
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents DNP Deadband settings.
    /// </summary>
    public class DNPDeadband : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public DNPDeadband(string name, int id = 1) : base(name, id) 
        {
            this.AddParamList();
        }
        private void AddParamList()
        {
        }
        public void ParamNoDisplayList()
        {

        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] a = kvp.Split('=');

            string paramsName = a[0].Trim();
            // Keys listed in paramNoDisplayList are dropped; any other key goes to the base with
            // its paramList number, or with 1 when it is not listed there.
            if (!paramNoDisplayList.ContainsKey(paramsName))
            {
                seq = paramList.ContainsKey(paramsName) ? paramList[paramsName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
    }
}
