/*
 * Formats the target reset section. The external reset input code is turned into a labelled
 * source, and the TARGET_LATCH bit mask is expanded into one Self Reset or Latched entry per
 * target LED, numbered 1 to 17.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
    public class TargetReset : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Flags decoded from the latest TARGET_LATCH value, LED 1 first; replaced on each parse.
        /// </summary>
        public List<int> bsFlags = new List<int>();
        public TargetReset(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public void AddParamList()
        {
            int paramSeq = 0;
            paramList.Add("EXTTARGET_RESET", ++paramSeq);
            paramList.Add("TARGET_LATCH", ++paramSeq);
        }
        public void ParamNoDisplayList()
        {

        }
        /// <summary>
        /// Keys are used as given, with no section prefix; seq is replaced by the paramList
        /// position.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            var tmpKVP = kvp.Split('=');
            string paramName = tmpKVP[0].Trim();
            string paramValue = tmpKVP.Count() > 1 ? tmpKVP[1].Trim() : "";
            if (paramName == "EXTTARGET_RESET")
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                }
                else
                {
                    // Codes map onto four Device lists in consecutive ranges: 1–24 EI, 25–48 PL,
                    // 49–78 VI, 79–84 SPC, so 30 gives ind 6 and "PL 6 [name]". A list shorter
                    // than the index leaves the brackets empty, and 0 or 85 and above show Unused.
                    if (temp >= 1 && temp <= 24)
                    {
                        string name = Device.vEI.Count >= temp ? Device.vEI[temp - 1].GetName() : "";
                        paramValue = $"EI {temp} [{name}]";
                    }
                    else if (temp >= 25 && temp <= 48)
                    {
                        var ind = temp - 24;
                        string name = Device.vPLogic.Count >= ind ? Device.vPLogic[ind - 1].GetName() : "";
                        paramValue = $"PL {ind} [{name}]";
                    }
                    else if (temp >= 49 && temp <= 78)
                    {
                        var ind = temp - 48;
                        string name = Device.vVI.Count >= ind ? Device.vVI[ind - 1].GetName() : "";
                        paramValue = $"VI {ind} [{name}]";
                    }
                    else if (temp >= 79 && temp <= 84)
                    {
                        var ind = temp - 78;
                        string name = Device.vControlCommands.Count >= ind ? Device.vControlCommands[ind - 1].GetName() : "";
                        paramValue = $"SPC {ind} [{name}]";
                    }
                    else
                    {
                        paramValue = "Unused";
                    }
                }
                kvp = paramName + "=" + paramValue;
            }
            if (paramName.StartsWith("TARGET_LATCH"))
            {
                int temp = 0;
                if (!int.TryParse(paramValue, out temp))
                {
                    paramValue = "Invalid";
                    Invalid = true;
                    // An unparseable mask still emits all 17 LED entries, each Invalid, with seq
                    // equal to the LED number.
                    for (int i = 1; i <= 17; i++)
                    {
                        paramValue = "Invalid";
                        kvp = $"Target LED {i} = {paramValue}";
                        base.ParseKVP(kvp, i);
                    }
                }
                else
                {
                    // Reverses the 17-character text from CommonLib.ConvertDecimalToBinary so its
                    // last character becomes LED 1; each '1' means Latched.
                    List<int> flagsToRead = CommonLib.ConvertDecimalToBinary(temp, 17).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                    bsFlags = flagsToRead;
                    int localSeq = 0;
                    foreach (int flag in bsFlags)
                    {
                        localSeq++;
                        paramValue = flag == 1 ? "Latched" : "Self Reset";
                        kvp = $"Target LED {localSeq} = {paramValue}";
                        // Each LED is forwarded with its own number as seq, independent of
                        // paramList.
                        base.ParseKVP(kvp, localSeq);
                    }
                }

            }
            // TARGET_LATCH itself is excluded because its LEDs were already emitted above;
            // EXTTARGET_RESET and any other name go through here.
            if (!paramNoDisplayList.ContainsKey(paramName) && paramName != "TARGET_LATCH")
            {
                seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
                base.ParseKVP(kvp, seq);
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
