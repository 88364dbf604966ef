/*
 * Passes setting lines to the base SettingObject parser with a sequence number looked up by key.
 * Both lookup tables start empty and this class adds nothing to them, so unless they are filled
 * elsewhere every line goes on with sequence 1.
 */
using QuadeVo.ExtensionMethods;

namespace QuadeVo.Library
{
    public class DNPScale : SettingObject
    {
        #region 设置组|Setting group

        #region 参数列表
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        #endregion

        #region 初始化
        public DNPScale(string name, int id = 1) : base(name, id)
        {
            AddParamList();
        }

        private void AddParamList()
        {
        }
        public void ParamNoDisplayList()
        {

        }
        #endregion

        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] KVP = kvp.Split('=');

            string? setting_key = KVP[0].Trim();
            string? setting_value = KVP.Count() > 1 ? KVP[1].Trim() : "";

            // Lines whose key is in paramNoDisplayList are dropped. Keys with no entry in
            // paramList fall back to sequence 1.
            if (!paramNoDisplayList.ContainsKey(setting_key))
            {
                if (paramList.ContainsKey(setting_key))
                    seq = paramList[setting_key];
                else
                    seq = 1;
                base.ParseKVP(kvp, seq);
            }
        }

        #endregion
    }
}
