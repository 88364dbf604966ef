/*
 * Records the names of up to twenty external inputs. Keys EI1 to EI20 map to sequence numbers 1 to
 * 20, and parsing a line both hands it to the base parser and renames the matching entry in
 * Device.vEI. GroupLogic reads those names when it labels its inputs, so these lines need to be
 * parsed first for the labels to show.
 */
using System.Xml;

namespace QuadeVo.Library
{
    public class ExternalInputs : SettingObject
    {
        #region 设置组|Setting group

        #region 参数列表
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        #endregion
        
        #region 初始化|Initializer
        public ExternalInputs(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public void AddParamList()
        {
            // Pre-increment gives EI1 the value 1 and EI20 the value 20. Each number is also the
            // one-based index into Device.vEI.
            int o = 0;
            paramList.Add("EI1", ++o);
            paramList.Add("EI2", ++o);
            paramList.Add("EI3", ++o);
            paramList.Add("EI4", ++o);
            paramList.Add("EI5", ++o);
            paramList.Add("EI6", ++o);
            paramList.Add("EI7", ++o);
            paramList.Add("EI8", ++o);
            paramList.Add("EI9", ++o);
            paramList.Add("EI10", ++o);
            paramList.Add("EI11", ++o);
            paramList.Add("EI12", ++o);
            paramList.Add("EI13", ++o);
            paramList.Add("EI14", ++o);
            paramList.Add("EI15", ++o);
            paramList.Add("EI16", ++o);
            paramList.Add("EI17", ++o);
            paramList.Add("EI18", ++o);
            paramList.Add("EI19", ++o);
            paramList.Add("EI20", ++o);
        }
        public void ParamNoDisplayList()
        {

        }
        #endregion

        #region methods
        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] KVP = kvp.Split('=');

            string? setting_key = KVP[0].Trim();
            string? setting_value = KVP.Count() > 1 ? KVP[1].Trim() : "";

            if (!paramNoDisplayList.ContainsKey(setting_key))
            {
                if (paramList.ContainsKey(setting_key))
                    seq = paramList[setting_key];
                else
                    seq = 1;



                // A line is kept only when Device.vEI has an entry for its sequence. For example,
                // EI3=Pump with three or more entries goes to the base with sequence 3 and names
                // vEI[2] Pump; with only two entries it is dropped entirely.
                if (Device.vEI.Count >= seq)
                {
                    base.ParseKVP(kvp, seq);
                    Device.vEI[seq - 1].SetName(setting_value);
                }
            }
        }
        #endregion

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
        #endregion
    }
}
