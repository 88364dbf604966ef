/*
 * Parses scale settings, skipping keys listed in paramNoDisplayList and passing the rest to the
 * base with the sequence number that paramList gives the key.
 */
using System;
using System.Collections.Generic;

namespace DravaDex.Library
{
    /// <summary>
    /// 계전요소(Scale) : DNP Point List
    /// </summary>
    public class DNPScale : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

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

        public override void ParseKVP(string kvp, int seq = 1)
        {
            string[] arr = kvp.Split('=');
            string name = arr[0].Trim();
            string value = arr.Length > 1 ? arr[1].Trim() : string.Empty;
            if (paramNoDisplayList.ContainsKey(name))
                return;
            // Keys absent from paramList fall back to sequence 1. Since AddParamList adds no
            // entries, that applies to every key unless the public list is filled from outside.
            seq = paramList.ContainsKey(name) ? paramList[name] : 1;
            base.ParseKVP(kvp, seq);
        }
    }
}
