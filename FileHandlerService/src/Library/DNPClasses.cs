/*
 * Turns BI_MAP, BO_MAP and AI_MAP settings into per-map lists of 0/1 flags and writes them to XML,
 * with each flag labelled by a name drawn from the Device point lists. DNPClass.ParseKVP sends
 * those keys into three dictionaries of DNPMap and passes every other key to the base class.
 * FormatXml writes the base output, then one child element per map. Each DNPMap builds its caption
 * from aliases or title case, asks SetupDataListWithIndex for the matching point list and the
 * start position for its map number, and pairs each flag with the list entry at that start plus
 * the flag's index. The labels are read from Device when FormatXml runs, so that data must be
 * filled in before formatting.
 */
using System.Xml;
namespace FileHandlerService.Library
{
    public class DNPClass : SettingObject
    {
        /// <summary>
        /// Keyed by the full setting key, such as BI_MAP1.
        /// </summary>
        private Dictionary<string, DNPMap> vBIDetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vBODetector = new Dictionary<string, DNPMap>();
        private Dictionary<string, DNPMap> vAIDetector = new Dictionary<string, DNPMap>();
        public DNPClass(string name) : base("") { sName = name; }

        /// <summary>
        /// Takes one "key=value" line and reads only the text before the first '=' and between the
        /// first and second '='. A missing value becomes an empty string. Keys starting with
        /// BI_MAP, BO_MAP or AI_MAP are stored as flags, and anything else goes to the base parser
        /// unchanged.
        /// </summary>
        public override void ParseKVP(string kvp)
        {
            // brkDly_A=1
            string[] kvps = kvp.Split('=');
            string kw = kvps[0].Trim();
            string val = kvps.Count() > 1 ? kvps[1].Trim() : "";

            if (kw.StartsWith("BI_MAP"))
            {
                // A map is created the first time its key appears. Later lines with the same key
                // overwrite its flags but never clear flagInvaild.
                if (!vBIDetector.ContainsKey(kw))
                {
                    vBIDetector.Add(kw, new DNPMap(kw));
                }
                var dnpmap = vBIDetector[kw];
                if (dnpmap != null)
                {
                    long result = 0;
                    if (long.TryParse(val, out result))
                    {
                        // The helper's binary string is reversed, and each '1' becomes 1 and
                        // anything else 0, so bsFlags[0] holds the string's last character. If the
                        // helper returns "110" for 6, bsFlags becomes [0,1,1].
                        List<int> bd = CommonLib.ConvertDecimalToBinary(Convert.ToInt64(val)).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                    }
                    else
                    {
                        // After a failed parse TryParse leaves result at 0, so the flags come from
                        // converting 0 and flagInvaild is set. DNPMap.FormatXml then writes every
                        // param as Invalid, whatever the flag values.
                        List<int> bd = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                        dnpmap.flagInvaild = true;
                    }
                }

            }
            else if (kw.StartsWith("BO_MAP"))
            {
                if (!vBODetector.ContainsKey(kw))
                {
                    vBODetector.Add(kw, new DNPMap(kw));
                }
                var dnpmap = vBODetector[kw];
                if (dnpmap != null)
                {
                    long result = 0;
                    if (long.TryParse(val, out result))
                    {
                        // Same conversion as the BI branch, using the value already parsed into
                        // result.
                        List<int> bd = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                    }
                    else
                    {
                        List<int> bd = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                        dnpmap.flagInvaild = true;
                    }
                }

            }
            else if (kw.StartsWith("AI_MAP"))
            {
                if (!vAIDetector.ContainsKey(kw))
                {
                    vAIDetector.Add(kw, new DNPMap(kw));
                }
                var dnpmap = vAIDetector[kw];
                if (dnpmap != null)
                {
                    long result = 0;
                    if (long.TryParse(val, out result))
                    {
                        List<int> bd = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                    }
                    else
                    {
                        List<int> bd = CommonLib.ConvertDecimalToBinary(result).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                        dnpmap.bsFlags = bd;
                        dnpmap.flagInvaild = true;
                    }
                }

            }
            else
            {
                base.ParseKVP(kvp);
            }
        }

        /// <summary>
        /// Writes the base content first, then appends BIDetector, BODetector and AIDetector
        /// children in that order, each group following its dictionary's enumeration order. Each
        /// child is filled by DNPMap.FormatXml before it is attached.
        /// </summary>
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
            DNPClass pThis = this;
            XmlDocument doc = e.OwnerDocument;
            Dictionary<string, DNPMap> dic = pThis.vBIDetector;
            foreach (var key in dic.Keys)
            {
                DNPMap? detE = dic[key];
                XmlElement BIE = doc.CreateElement("BIDetector");
                detE.FormatXml(BIE);
                e.AppendChild(BIE);
            }
            dic = pThis.vBODetector;
            foreach (var key in dic.Keys)
            {
                DNPMap? detE = dic[key];
                XmlElement BOE = doc.CreateElement("BODetector");
                detE.FormatXml(BOE);
                e.AppendChild(BOE);
            }
            dic = pThis.vAIDetector;
            foreach (var key in dic.Keys)
            {
                DNPMap? detE = dic[key];
                XmlElement AIE = doc.CreateElement("AIDetector");
                detE.FormatXml(AIE);
                e.AppendChild(AIE);
            }

        }
    }
    /// <summary>
    /// One map setting: its key, the flag list parsed from its value, and whether that value failed
    /// to parse.
    /// </summary>
    public class DNPMap
    {
        public string sName;
        public bool flagInvaild = false;
        public List<int> bsFlags = new List<int>();
        public DNPMap(string name)
        {
            sName = name;
        }
        /// <summary>
        /// Returns whether the flag at index is 1. An index outside bsFlags throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public bool getActiveValue(int index)
        {
            if (bsFlags[index] == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets the name and Caption attributes, then appends one param child for each flag that
        /// has a matching entry in the point list chosen for this map.
        /// </summary>
        public void FormatXml(XmlElement e)
        {
            XmlDocument doc = e.OwnerDocument;
            string s = "";
            // An alias for the whole key wins. Otherwise each '_'-separated piece is aliased or
            // title-cased and the pieces are joined with spaces, so with no aliases BI_MAP0
            // becomes "Bi Map0".
            if (Device.saAlias.Property.ContainsKey(sName))
            {
                s = Device.saAlias.Property[sName].ToString();
            }
            else
            {
                string[] splits = sName.Split("_");
                if (splits.Count() > 1)
                {
                    foreach (string spt in splits)
                    {
                        if (s?.Length > 0)
                        {
                            s += " " + (Device.saAlias.Property.ContainsKey(spt) ? Device.saAlias.Property[spt].ToString() : ToTitleCase(spt));
                        }
                        else
                        {
                            s = (Device.saAlias.Property.ContainsKey(spt) ? Device.saAlias.Property[spt].ToString() : ToTitleCase(spt));
                        }
                    }
                }
                else
                {
                    s = ToTitleCase(sName);
                }
            }
            e.SetAttribute("name", sName);
            e.SetAttribute("Caption", s);
            string idx = "", vol = "";
            try
            {
                int round = 0;
                // round starts at this map's offset into the point list, for example 32 for
                // BI_MAP1. It both indexes the list and numbers the param keys.
                List<ISettingObject> dicUse = SetupDataListWithIndex(out round);
                foreach (int n in bsFlags)
                {
                    // A flag past the end of the list writes nothing, and since round then stops
                    // advancing, every later flag is skipped too. A name with no case in
                    // SetupDataListWithIndex gets an empty list, so it produces no params.
                    if (dicUse.Count() > round)
                    {
                        vol = dicUse[round].Name().Trim();
                        round++;
                        // Keys are 1-based and continue across maps. The first flag of BI_MAP1 is
                        // captioned from list entry 32 and gets key "33".
                        idx = $"{round}";
                        XmlElement se = doc.CreateElement("param");
                        se.SetAttribute("key", idx);
                        se.SetAttribute("Caption", vol);
                        if (flagInvaild)
                        {
                            se.SetAttribute("value", "Invalid");
                            se.SetAttribute("Invalid", "1");
                        }
                        else
                        {
                            se.SetAttribute("value", n == 1 ? "Active" : "InActive");
                            se.SetAttribute("Invalid", "0");
                        }
                        e.AppendChild(se);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to the console, and params appended before the
                // failure stay on the element.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }


        }
        /// <summary>
        /// Builds all three point lists on every call, then picks the one for this map's exact
        /// name. It sets i to the start position, 32 entries per map number. BI uses MAP0 to MAP3,
        /// BO only MAP0, and AI MAP0 to MAP16. Any other name returns an empty list with i at 0.
        /// </summary>
        private List<ISettingObject> SetupDataListWithIndex(out int i)
        {
            List<ISettingObject> lisD = new List<ISettingObject>();

            List<ISettingObject> l1 = FillDataListBI();

            List<ISettingObject> l2 = FillDataListBO();

            List<ISettingObject> l3 = FillDataListAI();
            i = 0;
            switch (sName)
            {
                case "BI_MAP0":
                    lisD = l1;
                    i = 0;
                    break;
                case "BI_MAP1":
                    lisD = l1;
                    i += 32;
                    break;
                case "BI_MAP2":
                    lisD = l1;
                    i += 64;
                    break;
                case "BI_MAP3":
                    lisD = l1;
                    i += 96;
                    break;
                case "BO_MAP0":
                    lisD = l2;
                    i = 0;
                    break;
                case "AI_MAP0":
                    lisD = l3;
                    i = 0;
                    break;
                case "AI_MAP1":
                    lisD = l3;
                    i += 32;
                    break;
                case "AI_MAP2":
                    lisD = l3;
                    i += 64;
                    break;
                case "AI_MAP3":
                    lisD = l3;
                    i += 96;
                    break;
                case "AI_MAP4":
                    lisD = l3;
                    i += 128;
                    break;
                case "AI_MAP5":
                    lisD = l3;
                    i += 160;
                    break;
                case "AI_MAP6":
                    lisD = l3;
                    i += 192;
                    break;
                case "AI_MAP7":
                    lisD = l3;
                    i += 224;
                    break;
                case "AI_MAP8":
                    lisD = l3;
                    i += 256;
                    break;
                case "AI_MAP9":
                    lisD = l3;
                    i += 288;
                    break;
                case "AI_MAP10":
                    lisD = l3;
                    i += 320;
                    break;
                case "AI_MAP11":
                    lisD = l3;
                    i += 352;
                    break;
                case "AI_MAP12":
                    lisD = l3;
                    i += 384;
                    break;
                case "AI_MAP13":
                    lisD = l3;
                    i += 416;
                    break;
                case "AI_MAP14":
                    lisD = l3;
                    i += 448;
                    break;
                case "AI_MAP15":
                    lisD = l3;
                    i += 480;
                    break;
                case "AI_MAP16":
                    lisD = l3;
                    i += 512;
                    break;
            }
            return lisD;
        }

        /// <summary>
        /// An entry's position in this list is the position a flag maps to, so the order of these
        /// loops decides which caption each AI flag gets.
        /// </summary>
        private static List<ISettingObject> FillDataListAI()
        {
            List<ISettingObject> d = new List<ISettingObject>();

            #region AI
            // Five entries for each analog input, two for each summation, three for each vSequence
            // item and three for each vWatts item, each named from its source object.
            foreach (ISettingObject o in Device.vAnalogInputs)
            {
                d.Add(new SettingObject($"{o.Name()} Magnitude"));
                d.Add(new SettingObject($"{o.Name()} Angle"));
                d.Add(new SettingObject($"{o.Name()} THD"));
                d.Add(new SettingObject($"{o.Name()} SHL"));
                d.Add(new SettingObject($"{o.Name()} DC"));
            }
            foreach (ISettingObject o in Device.vSummations)
            {
                d.Add(new SettingObject($"{o.Name()} Magnitude"));
                d.Add(new SettingObject($"{o.Name()} Angle"));
            }

            foreach (ISettingObject o in Device.vSequence)
            {
                d.Add(new SettingObject($"{o.Name()} Positive"));
                d.Add(new SettingObject($"{o.Name()} Negative"));
                d.Add(new SettingObject($"{o.Name()} Zero"));

            }

            foreach (ISettingObject o in Device.vWatts)
            {
                d.Add(new SettingObject($"{o.Name()} P"));
                d.Add(new SettingObject($"{o.Name()} Q"));
                d.Add(new SettingObject($"{o.Name()} S"));
            }
            // When FileType is "4006", every frequency goes here. For any other type only the
            // first two do, and the rest are added at the end after the vFL entries, so impedance,
            // vPF and later entries sit at different positions in the two cases.
            if (Device.FileType == "4006")
            {
                foreach (ISettingObject o in Device.vFrequency)
                {
                    string s = o.Name();
                    if (!s.Contains("Frequency"))
                    {
                        s = "Frequency " + o.Name();
                    }
                    d.Add(new SettingObject($"{s}"));
                }
            }
            else
            {
                foreach (ISettingObject o in Device.vFrequency.Take(2))
                {
                    string s = o.Name();
                    if (!s.Contains("Frequency"))
                    {
                        s = "Frequency " + o.Name();
                    }
                    d.Add(new SettingObject($"{s}"));
                }
            }
            foreach (ISettingObject o in Device.vImpedance)
            {
                d.Add(new SettingObject($"{o.Name()} Mag"));
                d.Add(new SettingObject($"{o.Name()} Angle"));
            }
            // The vPF objects themselves are added, so their own Name() values become the
            // captions.
            d.AddRange(Device.vPF);
            d.Add(new SettingObject($"High / low speed recording space used"));

            d.Add(new SettingObject($"Trend Recording days Accumulated"));
            foreach (ISettingObject o in Device.vFL)
            {
                d.Add(new SettingObject($"{o.Name()} DNP Time – High 16 bits"));
                d.Add(new SettingObject($"{o.Name()} DNP Time – Middle 16 bits"));
                d.Add(new SettingObject($"{o.Name()} DNP Time – Low 16 bits"));
                d.Add(new SettingObject($"{o.Name()} Distance"));
                d.Add(new SettingObject($"{o.Name()} Type"));
            }
            if (Device.FileType != "4006")
            {
                foreach (ISettingObject o in Device.vFrequency.Skip(2))
                {
                    string s = o.Name();
                    if (!s.Contains("Frequency"))
                    {
                        s = "Frequency " + o.Name();
                    }
                    d.Add(new SettingObject($"{s}"));
                }
            }
            #endregion

            return d;
        }

        /// <summary>
        /// Binary-output points: the vOutput entries whose name has no " 1", then one retrieve
        /// entry per vFL item. The filter is a substring test, so a name containing " 10" or " 12"
        /// is left out as well.
        /// </summary>
        private static List<ISettingObject> FillDataListBO()
        {
            List<ISettingObject> d = new List<ISettingObject>();
            d.AddRange(Device.vOutput.Where(o => { return o.Name().Contains(" 1") == false; }));
            foreach (ISettingObject o in Device.vFL)
            {
                d.Add(new SettingObject($"Retrieve Next Fault Information Event for {o.Name()}"));
            }
            return d;
        }

        /// <summary>
        /// Binary-input points in a fixed order: vEI, one entry per vFL item, vLogic, four
        /// recording status entries, then vOutput filtered the same way as in FillDataListBO.
        /// </summary>
        private static List<ISettingObject> FillDataListBI()
        {
            List<ISettingObject> d = new List<ISettingObject>();
            d.AddRange(Device.vEI);
            foreach (ISettingObject o in Device.vFL)
            {
                d.Add(new SettingObject($"Fault Information Available for {o.Name()}"));
            }
            d.AddRange(Device.vLogic);
            d.Add(new SettingObject($"High / low speed recording active"));
            d.Add(new SettingObject($"High / low speed recording space nearly full alarm"));

            d.Add(new SettingObject($"Trend Recording Active"));
            d.Add(new SettingObject($"Trend Recording Accumulation Alarm"));

            d.AddRange(Device.vOutput.Where(o => { return o.Name().Contains(" 1") == false; }));
            return d;
        }
        /// <summary>
        /// Lower-cases first because TextInfo.ToTitleCase leaves all-caps words unchanged, so "BI"
        /// would otherwise stay "BI" instead of becoming "Bi". The result follows the current
        /// thread's culture.
        /// </summary>
        static string ToTitleCase(string input)
        {
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
    }

}
