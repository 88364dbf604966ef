/*
 * Turns a meter group's raw "KEY=VALUE" settings into display pairs. Numeric INDEX entries are
 * translated into measurement channel names by position in a flat list built from the Device
 * collections. ParseKVP rewrites each pair before handing it to the base class. GetInputIndex
 * resolves a position, and CreateDataList builds the flat list the first time a lookup needs it
 * and then reuses it. The list's order, fixed by the sequence of loops, defines what every index
 * value means, so reordering those loops changes how every stored index is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    public class MeterGroups : SettingObject
    {
        /// <summary>
        /// Cache of generated channel names, filled on first lookup and kept for the object's
        /// lifetime; its position order is the index space used by INDEX settings.
        /// </summary>
        private List<ISettingObject> dataList = new List<ISettingObject>();
        /// <summary>
        /// The base is constructed with an empty string and the group name is assigned to sName
        /// afterwards.
        /// </summary>
        public MeterGroups(string name)
            : base("")
        {
            sName = name;
        }

        public override void ParseKVP(string kvp)
        {
            // Only the text before the first '=' and the text between the first and second '=' are
            // used, so anything after a second '=' is dropped; a pair without '=' yields an empty
            // value.
            string[] sArray = kvp.Split('=');
            string key = sArray[0].Trim();
            string value = sArray.Count() > 1 ? sArray[1].Trim() : "";

            // Example: "INDEX3=7" becomes key "Channel_3" and the value is replaced by the name at
            // position 7 of the flat list, or "NULL" when 7 is past its end. Every occurrence of
            // "INDEX" in the key is replaced, not just the prefix.
            if (key.StartsWith("INDEX"))
            {
                key = key.Replace("INDEX", "Channel_");
                long x = 0;
                if (long.TryParse(value, out x))
                {
                    int i = int.Parse(value);
                    string inpIdx = GetInputIndex(i);
                    kvp = key + "=" + inpIdx;
                    Invalid = false;
                }
                else
                {
                    // A non-numeric index keeps the renamed key but shows "Invalid" as its value
                    // and raises the Invalid flag.
                    kvp = key + "=Invalid";
                    Invalid = true;
                }
            }
            else if (key.StartsWith("NAME"))
            {
                // The NAME entry renames the group and still falls through to the base parser with
                // the pair unchanged.
                sName = value;
                Invalid = false;
            }

            // Every pair reaches the base parser, rewritten or not; only INDEX and NAME keys are
            // altered here.
            base.ParseKVP(kvp);
        }

        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }

        /// <summary>
        /// Builds the flat name list by walking the Device collections in a fixed order. Each
        /// analog input adds five names (Mag, Ang, THD, Har, Dc), each summation two, each sequence
        /// entry six, each watts entry three, each impedance entry two, and every other collection
        /// one. Example: with two analog inputs, positions 0–4 belong to the first, 5–9 to the
        /// second, and position 10 is the first summation's Mag.
        /// </summary>
        private List<ISettingObject> CreateDataList()
        {
            try
            {
                // The list is built only while empty, so later changes to the Device collections
                // are not picked up once it has been filled.
                if (dataList.Count == 0)
                {
                    string tmpName = "";
                    foreach (ISettingObject so in Device.vAnalogInputs)
                    {
                        string[] sArray = so.Name().Split(':');
                        // Source names are split on ':' and the suffix is glued onto the second
                        // part. "A:B:C" gives "A:BMag:C", "A:B" gives "A:BMag", and "A" gives
                        // "A:Mag"; parts after the third are dropped.
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}Mag:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "Mag" : sArray[0] + ":Mag";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}Ang:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "Ang" : sArray[0] + ":Ang";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}THD:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "THD" : sArray[0] + ":THD";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}Har:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "Har" : sArray[0] + ":Har";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}Dc:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "Dc" : sArray[0] + ":Dc";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vSummations)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}Mag:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "Mag" : sArray[0] + ":Mag";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}Ang:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "Ang" : sArray[0] + ":Ang";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vSequence)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}1Mag:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "1Mag" : sArray[0] + ":1Mag";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}1Ang:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "1Ang" : sArray[0] + ":1Ang";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}2Mag:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "2Mag" : sArray[0] + ":2Mag";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}2Ang:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "2Ang" : sArray[0] + ":2Ang";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}0Mag:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "0Mag" : sArray[0] + ":0Mag";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:{sArray[1]}0Ang:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":" + sArray[1] + "0Ang" : sArray[0] + ":0Ang";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vWatts)
                    {
                        string[] sArray = so.Name().Split(':');
                        // For these collections the label becomes its own segment instead of a
                        // suffix: "A:B:C" gives "A:Watts:B:C", "A:B" gives "A:Watts:B", and "A"
                        // gives "A:Watts".
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:Watts:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":Watts:" + sArray[1] : sArray[0] + ":Watts";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:Vars:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":Vars:" + sArray[1] : sArray[0] + ":Vars";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:VA:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":VA:" + sArray[1] : sArray[0] + ":VA";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vFrequency)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:Freq:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":Freq:" + sArray[1] : sArray[0] + ":Freq";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vEI)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:EI:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":EI:" + sArray[1] : sArray[0] + ":EI";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vLogic)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:Logic:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":Logic:" + sArray[1] : sArray[0] + ":Logic";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vOutput)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:Output:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":Output:" + sArray[1] : sArray[0] + ":Output";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vImpedance)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:ZMag:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":ZMag:" + sArray[1] : sArray[0] + ":ZMag";
                        dataList.Add(new SettingObject(tmpName));
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:ZAng:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":ZAng:" + sArray[1] : sArray[0] + ":ZAng";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vPF)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:PF:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":PF:" + sArray[1] : sArray[0] + ":PF";
                        dataList.Add(new SettingObject(tmpName));
                    }
                    foreach (ISettingObject so in Device.vVI)
                    {
                        string[] sArray = so.Name().Split(':');
                        tmpName = sArray.Length > 2 ? $"{sArray[0]}:VI:{sArray[1]}:{sArray[2]}" : sArray.Length > 1 ? sArray[0] + ":VI:" + sArray[1] : sArray[0] + ":VI";
                        dataList.Add(new SettingObject(tmpName));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part-way leaves whatever names were already added. Because the list is
                // then non-empty, it is not rebuilt on later calls.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
            return dataList;
        }

        /// <summary>
        /// Maps a zero-based position to a channel name, building the list first if needed. It
        /// returns "NULL" for negative or too-large positions and when an exception is caught.
        /// </summary>
        private string GetInputIndex(int ind)
        {
            string s = "NULL";

            try
            {
                dataList = CreateDataList();
                // The upper bound is the list's current count, which depends on how many entries
                // each Device collection held when the list was built.
                if (ind >= 0 && ind < dataList.Count)                
                {
                    s = dataList[ind].Name();
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }

            return s;
        }
    }
}
