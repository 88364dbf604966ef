/*
 * Forwards deadband key=value lines to the base SettingObject parser, taking each key's sequence
 * number from paramList and skipping any key listed in paramNoDisplayList.
 */
using System;
using System.Collections.Generic;
using QuadeVo.Library;
using QuadeVo.Models;

namespace QuadeVo.Library
{
    public class DNPDeadband : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();

        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public DNPDeadband(string name,
                           int id = 1)
        : base(name, id)
        {
            AddParamList();
        }
        
        private void AddParamList()
        {}

        public void ParamNoDisplayList()
        {

        }

        public override void ParseKVP(string kvp, int seq = 1)
        {
            var arrKVP = kvp.Split('=');
            var strName = arrKVP[0].Trim();
            // The incoming seq is replaced; because AddParamList adds nothing, every key gets
            // sequence 1.
            seq = paramList.ContainsKey(strName)?paramList[strName]:1;

            // Unless a caller adds keys to paramNoDisplayList, every line reaches the base parser.
            if (!paramNoDisplayList.ContainsKey(strName))
            {
                base.ParseKVP(kvp, seq);
            }
        }
    }
}
