/*
 * Turns one named map of integer flags into XML: each flag becomes a param element whose Key, Name
 * and Caption come from a point list and whose Value is Active, InActive or Invalid. The map name
 * picks one of three point lists (from FillDataListBI, FillDataListBO or FillDataListAI) and the
 * offset where the flags start, 32 entries per map step. The lists are rebuilt on every call from
 * the static Device settings (FileType, FileVersion and the vVI, vOutput and vPLogic counts).
 * Their order, not any stored index, therefore decides which point each flag lands on. The element
 * caption comes from Device.saAlias or from title-casing the name.
 */
using System.Collections.Generic;
using System.Xml;
using System;
using System.Threading;
using System.Linq;

namespace DravaDex.Library
{
    /// <summary>
    /// Holds the flag values for one map and renders them through FormatXml. The map name set in
    /// the constructor is the only link between the flags and a point list, so sName and bsFlags
    /// must agree before FormatXml runs.
    /// </summary>
    public class DNPMap
    {
        /// <summary>
        /// Map name, compared exactly and case-sensitively against the case labels in
        /// SetupDataListWithIndex. A name not listed there gives an empty point list and no param
        /// elements, but the name and Caption attributes are still written.
        /// </summary>
        public string sName;
        /// <summary>
        /// One entry per point, in point order within this map. Only the value 1 counts as active
        /// in getActiveValue and FormatXml, so 0, 2 or -1 all read as inactive. Flags beyond the
        /// end of the chosen point list produce no XML.
        /// </summary>
        public List<int> bsFlags = new List<int>();
        /// <summary>
        /// When true, FormatXml writes Value="Invalid" on every param whatever the flag values are.
        /// Key, Name and Caption are still filled from the point list as usual.
        /// </summary>
        public bool flagInvaild;

        /// <summary>
        /// Only stores the name. bsFlags starts empty and flagInvaild false, so a map formatted
        /// straight after construction gets just the name and Caption attributes.
        /// </summary>
        public DNPMap(string name)
        {
            this.sName = name;
        }

        /// <summary>
        /// Reads one flag by its zero-based position within this map, not by the global Key written
        /// in FormatXml. For a map at offset 32, flag 0 is the one written as Key "33". An index
        /// outside bsFlags throws from the List indexer.
        /// </summary>
        public bool getActiveValue(int index)
        {
            return this.bsFlags[index] == 1;
        }

        /// <summary>
        /// Writes name and Caption on the given element, then appends one param child per flag that
        /// still has a matching point, in flag order. The element must belong to a document,
        /// because its OwnerDocument creates the children. Everything after the caption runs inside
        /// a catch. A failure while building lists or reading entries therefore leaves the element
        /// with the params appended before it and only prints the exception.
        /// </summary>
        public void FormatXml(XmlElement e)
        {
            // Children must be created by the element's own document before they can be appended
            // to it.
            XmlDocument xmlDoc = e.OwnerDocument;
            string caption = "";

            // A whole-name alias takes priority. Only when there is none is the name split on
            // underscores and built up part by part.
            if (Device.saAlias.Property.ContainsKey(sName))
            {
                caption = Device.saAlias.Property[sName].ToString();
            }
            else
            {
                // Example with no alias entries: "BO_MAP3" splits into "BO" and "MAP3". These
                // title-case to "Bo" and "Map3", giving the caption "Bo Map3". A part that has its
                // own alias uses the alias text instead.
                string[] ssName = sName.Split("_");

                // A name without an underscore gives a single part. It goes straight to
                // ToTitleCase with no per-part alias lookup, since the whole-name lookup above has
                // already checked it.
                if (ssName.Count() > 1)
                {
                    foreach (string name in ssName)
                    {
                        // Caption starts as an empty string, so the first non-empty part is taken
                        // without a leading space and later parts are joined with one space. An
                        // empty part from a doubled or trailing underscore, with no alias, adds
                        // nothing while caption is still empty. After that it adds an extra space,
                        // so "A__B" becomes "A  B".
                        if (caption?.Length > 0)
                            caption = caption + " " + (Device.saAlias.Property.ContainsKey(name) ? Device.saAlias.Property[name].ToString() : ToTitleCase(name));
                        else
                            caption = (Device.saAlias.Property.ContainsKey(name) ? Device.saAlias.Property[name].ToString() : ToTitleCase(name));
                    }
                }
                else
                {
                    // Title-casing lowers the rest of each word, so "STATUS" becomes "Status".
                    caption = ToTitleCase(sName);
                }
            }

            // Both attributes are set before the try block, so they are present even when building
            // the params fails.
            e.SetAttribute("name", sName);
            e.SetAttribute("Caption", caption);

            // Filled afresh for each point inside the loop. No value carries over to the next
            // param, because all three are reassigned before use.
            string key, name1, label;
            key = name1 = label = "";

            try
            {
                // After the call, i holds the map's starting offset. It then serves as the running
                // position in the point list: after each param it sits one past the point just
                // written, which is why it doubles as the 1-based Key.
                int i = 0;
                var data_list = SetupDataListWithIndex(out i);

                // Flags are paired in order with consecutive list entries starting at the offset.
                // Example for "BI_MAP1": the offset is 32, so the first flag pairs with entry 32
                // and is written as Key "33", and the second pairs with entry 33 as Key "34".
                foreach (int value in bsFlags)
                {
                    // Once the point list runs out, i stops advancing, so every later flag also
                    // fails this test. Surplus flags are dropped instead of raising an index
                    // error. An empty list, as for an unknown map name, writes no params at all.
                    if (data_list.Count() > i)
                    {
                        // Name and caption are read from the list entry and trimmed before being
                        // written.
                        name1  = data_list[i].GetName().Trim();
                        label = data_list[i].GetCaption().Trim();
                        // The increment comes before the key is formed, so Key is the 1-based
                        // position of the point in the whole list: entry 0 becomes "1" and entry
                        // 32 becomes "33".
                        i++; key = $"{i}";

                        XmlElement xe = xmlDoc.CreateElement("param");
                        xe.SetAttribute("Key", key);
                        xe.SetAttribute("Name", name1);
                        xe.SetAttribute("Caption", label);
                        // The invalid flag overrides the value. Otherwise only 1 gives Active, and
                        // every other number gives InActive.
                        if (this.flagInvaild)
                            xe.SetAttribute("Value", "Invalid");
                        else
                            xe.SetAttribute("Value", value == 1 ? "Active" : "InActive");
                        // Params are appended after any children the element already has, so
                        // running FormatXml twice on the same element gives two sets.
                        e.AppendChild(xe);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message, inner exception and stack trace are written to the console and
                // nothing is rethrown. The caller returns normally with whatever the element holds
                // at that point.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Maps a name to one of the three point lists and the index of its first point. Each step
        /// in the map number moves the start by 32, so MAPn starts at 32 × n. BI maps 0 to 8 reach
        /// 256, BO maps 0 to 4 reach 128, and AI maps 0 to 5 reach 160. Whether the chosen list is
        /// long enough for that offset is left to the length check in FormatXml.
        /// </summary>
        private List<ISettingObject> SetupDataListWithIndex(out int i)
        {
            // Stays empty when no case matches, which is why an unknown name produces no params.
            List<ISettingObject> data_list = new List<ISettingObject>();
            // All three lists are built on every call, whichever one the name selects. Each call
            // reads the current Device values, so changes to Device between calls change the
            // result.
            List<ISettingObject> BIdata_list = FillDataListBI();
            List<ISettingObject> BOdata_list = FillDataListBO();
            List<ISettingObject> AIdata_list = FillDataListAI();
            // The out parameter must be set on every path. Starting at 0 covers names that match
            // no case.
            i = 0;

            // The switch has no default, so any unmatched name keeps the empty list and offset 0
            // set above.
            switch (sName)
            {
                // Labels match whole names exactly, so "bi_map0" or "BI_MAP9" falls through to the
                // empty list and offset 0.
                case "BI_MAP0":
                    data_list = BIdata_list; i = 0;
                    break;
                // i is still 0 at this point, so i + 32 is simply 32. The same holds for every
                // later case: the result is 32 times the map number.
                case "BI_MAP1":
                    data_list = BIdata_list; i = i + 32;
                    break;
                case "BI_MAP2":
                    data_list = BIdata_list; i = i + 64;
                    break;
                case "BI_MAP3":
                    data_list = BIdata_list; i = i + 96;
                    break;
                case "BI_MAP4":
                    data_list = BIdata_list; i = i + 128;
                    break;
                case "BI_MAP5":
                    data_list = BIdata_list; i = i + 160;
                    break;
                case "BI_MAP6":
                    data_list = BIdata_list; i = i + 192;
                    break;
                case "BI_MAP7":
                    data_list = BIdata_list; i = i + 224;
                    break;
                case "BI_MAP8":
                    data_list = BIdata_list; i = i + 256;
                    break;
                // BO names reuse the same offsets but index into the BO list. BO_MAP1 and BI_MAP1
                // both start at entry 32, each in its own list.
                case "BO_MAP0":
                    data_list = BOdata_list; i = 0;
                    break;
                case "BO_MAP1":
                    data_list = BOdata_list; i = i + 32;
                    break;
                case "BO_MAP2":
                    data_list = BOdata_list; i = i + 64;
                    break;
                case "BO_MAP3":
                    data_list = BOdata_list; i = i + 96;
                    break;
                case "BO_MAP4":
                    data_list = BOdata_list; i = i + 128;
                    break;
                // AI names follow the same pattern over the analog list: six maps covering offsets
                // 0 through 160.
                case "AI_MAP0":
                    data_list = AIdata_list; i = 0;
                    break;
                case "AI_MAP1":
                    data_list = AIdata_list; i = i + 32;
                    break;
                case "AI_MAP2":
                    data_list = AIdata_list; i = i + 64;
                    break;
                case "AI_MAP3":
                    data_list = AIdata_list; i = i + 96;
                    break;
                case "AI_MAP4":
                    data_list = AIdata_list; i = i + 128;
                    break;
                case "AI_MAP5":
                    data_list = AIdata_list; i = i + 160;
                    break;
            }

            // Returns one of the lists built in this call. Nothing is cached between calls.
            return data_list;
        }

        /// <summary>
        /// Builds the analog point list for the current Device.FileType. Each entry's position is
        /// its point index, so inserting, removing or reordering an entry shifts the Key of every
        /// later point. A FileType other than "4000" or "4500" gives an empty list.
        /// </summary>
        static List<ISettingObject> FillDataListAI()
        {
            List<ISettingObject> data_list = new List<ISettingObject>();

            // For "4000", the length depends on FileVersion. It is 66 entries by default, 67 for
            // "403" through "406", and 84 for "407" and "408".
            if (Device.FileType == "4000")
            {
                // These 41 entries come first for every "4000" version, at indices 0 to 40.
                // AI_MAP0 covers 0 to 31, and the rest fall at the start of AI_MAP1.
                data_list.Add(new SettingObject("LINE_VA_M", "Line Va Magnitude"));
                data_list.Add(new SettingObject("LINE_VA_A", "Line Va Angle"));
                data_list.Add(new SettingObject("LINE_VB_M", "Line Vb Magnitude"));
                data_list.Add(new SettingObject("LINE_VB_A", "Line Vb Angle"));
                data_list.Add(new SettingObject("LINE_VC_M", "Line Vc Magnitude"));
                data_list.Add(new SettingObject("LINE_VC_A", "Line Vc Angle"));
                data_list.Add(new SettingObject("LINE_IA_M", "Line Ia Magnitude"));
                data_list.Add(new SettingObject("LINE_IA_A", "Line Ia Angle"));
                data_list.Add(new SettingObject("LINE_IB_M", "Line Ib Magnitude"));
                data_list.Add(new SettingObject("LINE_IB_A", "Line Ib Angle"));
                data_list.Add(new SettingObject("LINE_IC_M", "Line Ic Magnitude"));
                data_list.Add(new SettingObject("LINE_IC_A", "Line Ic Angle"));
                data_list.Add(new SettingObject("I2A_M", "I2a Magnitude"));
                data_list.Add(new SettingObject("I2A_A", "I2a Angle"));
                data_list.Add(new SettingObject("I2B_M", "I2b Magnitude"));
                data_list.Add(new SettingObject("I2B_A", "I2b Angle"));
                data_list.Add(new SettingObject("I2C_M", "I2c Magnitude"));
                data_list.Add(new SettingObject("I2C_A", "I2c Angle"));
                data_list.Add(new SettingObject("I3A_M", "I3a Magnitude"));
                data_list.Add(new SettingObject("I3A_A", "I3a Angle"));
                data_list.Add(new SettingObject("I3B_M", "I3b Magnitude"));
                data_list.Add(new SettingObject("I3B_A", "I3b Angle"));
                data_list.Add(new SettingObject("I3C_M", "I3c Magnitude"));
                data_list.Add(new SettingObject("I3C_A", "I3c Angle"));
                data_list.Add(new SettingObject("I4A_M", "I4a Magnitude"));
                data_list.Add(new SettingObject("I4A_A", "I4a Angle"));
                data_list.Add(new SettingObject("I4B_M", "I4b Magnitude"));
                data_list.Add(new SettingObject("I4B_A", "I4b Angle"));
                data_list.Add(new SettingObject("I4C_M", "I4c Magnitude"));
                data_list.Add(new SettingObject("I4C_A", "I4c Angle"));
                data_list.Add(new SettingObject("BUSVA_M", "Bus Va Magnitude"));
                data_list.Add(new SettingObject("BUSVA_A", "Bus Va Angle"));
                data_list.Add(new SettingObject("BUSVB_M", "Bus Vb Magnitude"));
                data_list.Add(new SettingObject("BUSVB_A", "Bus Vb Angle"));
                data_list.Add(new SettingObject("BUSVC_M", "Bus Vc Magnitude"));
                data_list.Add(new SettingObject("BUSVC_A", "Bus Vc Angle"));
                data_list.Add(new SettingObject("POS_SEQ_FREQ", "Pos Seq Frequency"));
                data_list.Add(new SettingObject("P", "P"));
                data_list.Add(new SettingObject("Q", "Q"));
                data_list.Add(new SettingObject("POS_SEQ_V", "Pos Seq Voltage"));
                data_list.Add(new SettingObject("POS_SEQ_I", "Pos Seq Current"));

                // Both branches add exactly six entries, so indices 41 to 46 are always filled.
                // Every later entry keeps the same position whatever the version; only the names
                // and captions in these six slots differ.
                if (Device.FileVersion == "401" || Device.FileVersion == "402")
                {
                    data_list.Add(new SettingObject("NOT_USED1", "Not Used1"));
                    data_list.Add(new SettingObject("NOT_USED2", "Not Used2"));
                    data_list.Add(new SettingObject("NOT_USED3", "Not Used3"));
                    data_list.Add(new SettingObject("NOT_USED4", "Not Used4"));
                    data_list.Add(new SettingObject("NOT_USED5", "Not Used5"));
                    data_list.Add(new SettingObject("NOT_USED6", "Not Used6"));
                }
                else
                {
                    // Versions other than "401" and "402", including any version string not named
                    // here, get the six impedance entries in the same six slots.
                    data_list.Add(new SettingObject("LINE_ZA_M", "Line Za Magnitude"));
                    data_list.Add(new SettingObject("LINE_ZA_A", "Line Za Angle"));
                    data_list.Add(new SettingObject("LINE_ZB_M", "Line Zb Magnitude"));
                    data_list.Add(new SettingObject("LINE_ZB_A", "Line Zb Angle"));
                    data_list.Add(new SettingObject("LINE_ZC_M", "Line Zc Magnitude"));
                    data_list.Add(new SettingObject("LINE_ZC_A", "Line Zc Angle"));
                }

                // These entries start at index 47. For example, ACTIVE_SG lands at index 53. Under
                // AI_MAP1 (offset 32) that is flag position 21, written with Key "54".
                data_list.Add(new SettingObject("NOT_USED7", "Not Used7"));
                data_list.Add(new SettingObject("NOT_USED8", "Not Used8"));
                data_list.Add(new SettingObject("NOT_USED9", "Not Used9"));
                data_list.Add(new SettingObject("NOT_USED10", "Not Used10"));
                data_list.Add(new SettingObject("NOT_USED11", "Not Used11"));
                data_list.Add(new SettingObject("NOT_USED12", "Not Used12"));
                data_list.Add(new SettingObject("ACTIVE_SG", "Active Group Number"));
                data_list.Add(new SettingObject("FL_TIME1", "Fault Information - DNP Time - High 16 bits"));
                data_list.Add(new SettingObject("FL_TIME2", "Fault Information - DNP Time - Middle 16 bits"));
                data_list.Add(new SettingObject("FL_TIME3", "Fault Information DNP Time Low 16 bits"));
                data_list.Add(new SettingObject("FL_DIST", "Fault Information - Fault Distance"));
                data_list.Add(new SettingObject("FL_TYPE", "Fault Information - Type"));
                data_list.Add(new SettingObject("IASUM_M", "Ia summated Magnitude"));
                data_list.Add(new SettingObject("IASUM_A", "Ia summated Angle"));
                data_list.Add(new SettingObject("IBSUM_M", "Ib summated Magnitude"));
                data_list.Add(new SettingObject("IBSUM_A", "Ib summated Angle"));
                data_list.Add(new SettingObject("ICSUM_M", "Ic summated Magnitude"));
                data_list.Add(new SettingObject("ICSUM_A", "Ic summated Angle"));
                data_list.Add(new SettingObject("SELF_CHECK", "Self Check Fail Parameter"));

                // The version is tested against exact strings. A FileVersion outside "403" to
                // "408" gets none of the entries below, and its list ends at SELF_CHECK, index 65.
                if (Device.FileVersion == "403" || Device.FileVersion == "404" || Device.FileVersion == "405" || Device.FileVersion == "406" || Device.FileVersion == "407" || Device.FileVersion == "408")
                {
                    // When present, S always sits at index 66, inside AI_MAP2.
                    data_list.Add(new SettingObject("S", "S"));

                    // Only "407" and "408" append these 17 entries after S, at indices 67 to 83.
                    // They all fall inside AI_MAP2, which covers offsets 64 to 95.
                    if (Device.FileVersion == "407" || Device.FileVersion == "408")
                    {
                        data_list.Add(new SettingObject("PF", "Power Factor"));
                        data_list.Add(new SettingObject("NEG_SEQ_V", "Neg Seq Voltage"));
                        data_list.Add(new SettingObject("ZERO_SEQ_V", "Zero Seq Voltage"));
                        data_list.Add(new SettingObject("NEG_SEQ_I", "Neg Seq Current"));
                        data_list.Add(new SettingObject("ZERO_SEQ_I", "Zero Seq Current"));
                        data_list.Add(new SettingObject("PA", "Pa"));
                        data_list.Add(new SettingObject("PB", "Pb"));
                        data_list.Add(new SettingObject("PC", "Pc"));
                        data_list.Add(new SettingObject("QA", "Qa"));
                        data_list.Add(new SettingObject("QB", "Qb"));
                        data_list.Add(new SettingObject("QC", "Qc"));
                        data_list.Add(new SettingObject("SA", "Sa"));
                        data_list.Add(new SettingObject("SB", "Sb"));
                        data_list.Add(new SettingObject("SC", "Sc"));
                        data_list.Add(new SettingObject("PFA", "Power Factor a"));
                        data_list.Add(new SettingObject("PFB", "Power Factor b"));
                        data_list.Add(new SettingObject("PFC", "Power Factor c"));
                    }
                }
            }
            else if (Device.FileType == "4500")
            {
                // The "4500" list has its own order, separate from the "4000" one. The same name
                // can sit at a different index: LINE_IA_M is at 32 here and at 6 there, so Keys
                // for one name do not match across file types.
                data_list.Add(new SettingObject("V1A_M", "V1a Magnitude"));
                data_list.Add(new SettingObject("V1A_A", "V1a Angle"));
                data_list.Add(new SettingObject("V1B_M", "V1b Magnitude"));
                data_list.Add(new SettingObject("V1B_A", "V1b Angle"));
                data_list.Add(new SettingObject("V1C_M", "V1c Magnitude"));
                data_list.Add(new SettingObject("V1C_A", "V1c Angle"));
                data_list.Add(new SettingObject("I1A_M", "I1a Magnitude"));
                data_list.Add(new SettingObject("I1A_A", "I1a Angle"));
                data_list.Add(new SettingObject("I1B_M", "I1b Magnitude"));
                data_list.Add(new SettingObject("I1B_A", "I1b Angle"));
                data_list.Add(new SettingObject("I1C_M", "I1c Magnitude"));
                data_list.Add(new SettingObject("I1C_A", "I1c Angle"));
                data_list.Add(new SettingObject("I1G_M", "I1g Magnitude"));
                data_list.Add(new SettingObject("I1G_A", "I1g Angle"));
                data_list.Add(new SettingObject("I01_M", "3I01 Magnitude"));
                data_list.Add(new SettingObject("I01_A", "3I01 Angle"));
                data_list.Add(new SettingObject("V2A_M", "V2a Magnitude"));
                data_list.Add(new SettingObject("V2A_A", "V2a Angle"));
                data_list.Add(new SettingObject("V2B_M", "V2b Magnitude"));
                data_list.Add(new SettingObject("V2B_A", "V2b Angle"));
                data_list.Add(new SettingObject("V2C_M", "V2c Magnitude"));
                data_list.Add(new SettingObject("V2C_A", "V2c Angle"));
                data_list.Add(new SettingObject("I2A_M", "I2a Magnitude"));
                data_list.Add(new SettingObject("I2A_A", "I2a Angle"));
                data_list.Add(new SettingObject("I2B_M", "I2b Magnitude"));
                data_list.Add(new SettingObject("I2B_A", "I2b Angle"));
                data_list.Add(new SettingObject("I2C_M", "I2c Magnitude"));
                data_list.Add(new SettingObject("I2C_A", "I2c Angle"));
                data_list.Add(new SettingObject("I2G_M", "I2g Magnitude"));
                data_list.Add(new SettingObject("I2G_A", "I2g Angle"));
                data_list.Add(new SettingObject("I02_M", "3I02 Magnitude"));
                data_list.Add(new SettingObject("I02_A", "3I02 Angle"));
                data_list.Add(new SettingObject("LINE_IA_M", "Line Ia Magnitude"));
                data_list.Add(new SettingObject("LINE_IA_A", "Line Ia Angle"));
                data_list.Add(new SettingObject("LINE_IB_M", "Line Ib Magnitude"));
                data_list.Add(new SettingObject("LINE_IB_A", "Line Ib Angle"));
                data_list.Add(new SettingObject("LINE_IC_M", "Line Ic Magnitude"));
                data_list.Add(new SettingObject("LINE_IC_A", "Line Ic Angle"));
                data_list.Add(new SettingObject("LINE_IG_M", "Line Ig Magnitude"));
                data_list.Add(new SettingObject("LINE_IG_A", "Line Ig Angle"));
                data_list.Add(new SettingObject("LINE_ZA_M", "Line Za Magnitude"));
                data_list.Add(new SettingObject("LINE_ZA_A", "Line Za Angle"));
                data_list.Add(new SettingObject("LINE_ZB_M", "Line Zb Magnitude"));
                data_list.Add(new SettingObject("LINE_ZB_A", "Line Zb Angle"));
                data_list.Add(new SettingObject("LINE_ZC_M", "Line Zc Magnitude"));
                data_list.Add(new SettingObject("LINE_ZC_A", "Line Zc Angle"));
                // Some shared names carry different captions here than in the "4000" list, such as
                // "Frequency" for POS_SEQ_FREQ. Only the caption text differs, not the index.
                data_list.Add(new SettingObject("POS_SEQ_FREQ", "Frequency"));
                data_list.Add(new SettingObject("POS_SEQ_V", "Voltage(V1)"));
                data_list.Add(new SettingObject("NEG_SEQ_V", "Voltage(V2)"));
                data_list.Add(new SettingObject("ZERO_SEQ_V", "Voltage(V0)"));
                data_list.Add(new SettingObject("POS_SEQ_I", "Current(I1)"));
                data_list.Add(new SettingObject("NEG_SEQ_I", "Current(I2)"));
                data_list.Add(new SettingObject("ZERO_SEQ_I", "Current(I0)"));
                data_list.Add(new SettingObject("P", "P"));
                data_list.Add(new SettingObject("Q", "Q"));
                data_list.Add(new SettingObject("S", "S"));
                data_list.Add(new SettingObject("PF", "Power Factor"));
                data_list.Add(new SettingObject("FL_TIME1", "Fault Information-DNP Time - High 16 bits"));
                data_list.Add(new SettingObject("FL_TIME2", "Fault Information - DNP Time - Middle 16 bits"));
                data_list.Add(new SettingObject("FL_TIME3", "Fault Information DNP Time - Low 16 bits"));
                data_list.Add(new SettingObject("FL_DIST", "Fault Information - Fault Distance"));
                data_list.Add(new SettingObject("FL_TYPE", "Fault Information - Type"));
                data_list.Add(new SettingObject("ACTIVE_SG", "Active Setting Group Number"));
                data_list.Add(new SettingObject("SELF_CHECK", "Self Check Fail"));
                data_list.Add(new SettingObject("PA", "Pa"));
                data_list.Add(new SettingObject("PB", "Pb"));
                data_list.Add(new SettingObject("PC", "Pc"));
                data_list.Add(new SettingObject("QA", "Qa"));
                data_list.Add(new SettingObject("QB", "Qb"));
                data_list.Add(new SettingObject("QC", "Qc"));
                data_list.Add(new SettingObject("SA", "Sa"));
                data_list.Add(new SettingObject("SB", "Sb"));
                data_list.Add(new SettingObject("SC", "Sc"));
                data_list.Add(new SettingObject("PFA", "Power Factor a"));
                data_list.Add(new SettingObject("PFB", "Power Factor b"));
                data_list.Add(new SettingObject("PFC", "Power Factor c"));
                // Every version except "601" appends twelve more entries, taking the list from 76
                // to 88. Because the test excludes a single value, any other version string gets
                // the longer list. Both lengths fit within AI_MAP0 to AI_MAP2.
                if (Device.FileVersion != "601")
                {
                    data_list.Add(new SettingObject("V1AB_M", "V1ab Magnitude"));
                    data_list.Add(new SettingObject("V1AB_A", "V1ab Angle"));
                    data_list.Add(new SettingObject("V1BC_M", "V1bc Magnitude"));
                    data_list.Add(new SettingObject("V1BC_A", "V1bc Angle"));
                    data_list.Add(new SettingObject("V1CA_M", "V1ca Magnitude"));
                    data_list.Add(new SettingObject("V1CA_A", "V1ca Angle"));
                    data_list.Add(new SettingObject("V2AB_M", "V2ab Magnitude"));
                    data_list.Add(new SettingObject("V2AB_A", "V2ab Angle"));
                    data_list.Add(new SettingObject("V2BC_M", "V2bc Magnitude"));
                    data_list.Add(new SettingObject("V2BC_A", "V2bc Angle"));
                    data_list.Add(new SettingObject("V2CA_M", "V2ca Magnitude"));
                    data_list.Add(new SettingObject("V2CA_A", "V2ca Angle"));
                }
            }

            // Returns the list built for the current FileType and FileVersion, which is empty when
            // FileType matched neither branch.
            return data_list;
        }

        /// <summary>
        /// Builds the binary output list. Some sections take their length from Device (virtual
        /// inputs, output contacts), so every entry after them moves when those counts change. A
        /// FileType other than "4500" or "4000" gives an empty list.
        /// </summary>
        static List<ISettingObject> FillDataListBO()
        {
            List<ISettingObject> data_list = new List<ISettingObject>();


            // For "4500", the list holds vVI.Count virtual inputs followed by 33 fixed entries.
            if (Device.FileType == "4500")
            {
                // One entry per element of Device.vVI, numbered from 1. With 8 virtual inputs
                // these fill indices 0 to 7, and "Get Next Fault Event" follows at index 8.
                for (int index = 1; index <= Device.vVI.Count; index++)
                    data_list.Add(new SettingObject("Virtual Input " + index.ToString(), "Virtual Input " + index.ToString()));

                data_list.Add(new SettingObject("Get Next Fault Event", "Get Next Fault Event"));
                data_list.Add(new SettingObject("Relay Inoperative", "Relay Inoperative"));

                // Contacts are numbered from 2, not 1, giving 31 entries and a total of vVI.Count
                // + 33 entries for "4500".
                for (int index = 2; index <= 32; index++)
                    data_list.Add(new SettingObject("Output Contact " + index.ToString(), "Output Contact " + index.ToString()));

            }
            else if (Device.FileType == "4000")
            {
                // A "4000" device with at least 14 outputs gets a fixed contact layout. With fewer
                // outputs it takes the else branch, which sizes the contact section from the
                // actual count.
                if (Device.vOutput.Count >= 14)
                {
                    // Exactly 14 contacts are listed here, however many elements vOutput has
                    // beyond 14. Contacts 15 to 21 are added further down, after the virtual
                    // inputs.
                    for (int index = 1; index <= 14; index++)
                        data_list.Add(new SettingObject("Output Contact " + index.ToString(), "Output Contact " + index.ToString()));

                    // "401" and "402" insert these 80 named entries between contact 14 and the
                    // virtual inputs. For those versions, every virtual input index is 80 higher
                    // than for other versions.
                    if (Device.FileVersion == "401" || Device.FileVersion == "402")
                    {
                        data_list.Add(new SettingObject("21P1 Trip", "21P1 Trip"));
                        data_list.Add(new SettingObject("21P2 Trip", "21P2 Trip"));
                        data_list.Add(new SettingObject("21P3 Trip", "21P3 Trip"));
                        data_list.Add(new SettingObject("21P4 Trip", "21P4 Trip"));
                        data_list.Add(new SettingObject("51 Trip", "51 Trip"));
                        data_list.Add(new SettingObject("50 Trip", "50 Trip"));
                        data_list.Add(new SettingObject("21N1 Trip", "21N1 Trip"));
                        data_list.Add(new SettingObject("21N2 Trip", "21N2 Trip"));
                        data_list.Add(new SettingObject("21N3 Trip", "21N3 Trip"));
                        data_list.Add(new SettingObject("21N4 Trip", "21N4 Trip"));
                        data_list.Add(new SettingObject("68 Out of Step", "68 Out of Step"));
                        data_list.Add(new SettingObject("ZCircle Trigger", "ZCircle Trigger"));
                        data_list.Add(new SettingObject("51N Trip", "51N Trip"));
                        data_list.Add(new SettingObject("50N Trip", "50N Trip"));
                        data_list.Add(new SettingObject("46-51 Trip", "46-51 Trip"));
                        data_list.Add(new SettingObject("46-50 Trip", "46-50 Trip"));
                        data_list.Add(new SettingObject("Deadline Trip", "Deadline Trip"));
                        data_list.Add(new SettingObject("Comm Scheme Trip", "Comm Scheme Trip"));
                        data_list.Add(new SettingObject("Comm Scheme Send", "Comm Scheme Send"));
                        data_list.Add(new SettingObject("60 Alarm", "60 Alarm"));
                        data_list.Add(new SettingObject("21P2 Alarm", "21P2 Alarm"));
                        data_list.Add(new SettingObject("21P3 Alarm", "21P3 Alarm"));
                        data_list.Add(new SettingObject("21P4 Alarm", "21P4 Alarm"));
                        data_list.Add(new SettingObject("21N2 Alarm", "21N2 Alarm"));
                        data_list.Add(new SettingObject("21N3 Alarm", "21N3 Alarm"));
                        data_list.Add(new SettingObject("21N4 Alarm", "21N4 Alarm"));
                        data_list.Add(new SettingObject("51 Alarm", "51 Alarm"));
                        data_list.Add(new SettingObject("51N Alarm", "51N Alarm"));
                        data_list.Add(new SettingObject("46-51 Alarm", "46-51 Alarm"));
                        data_list.Add(new SettingObject("Self Check fail", "Self Check fail"));
                        data_list.Add(new SettingObject("68 OutBlinder Alarm", "68 OutBlinder Alarm"));
                        data_list.Add(new SettingObject("68 InBlinder Alarm", "68 InBlinder Alarm"));
                        data_list.Add(new SettingObject("27 Main Trip", "27 Main Trip"));
                        data_list.Add(new SettingObject("27 Aux Trip", "27 Aux Trip"));
                        data_list.Add(new SettingObject("59 Main Trip", "59 Main Trip"));
                        data_list.Add(new SettingObject("59 Aux Trip", "59 Aux Trip"));
                        data_list.Add(new SettingObject("50LS Main", "50 LS Main"));
                        data_list.Add(new SettingObject("25/27/59 Sync Check", "25/27/59 Sync Check"));
                        data_list.Add(new SettingObject("ProLogic 1", "ProLogic 1"));
                        data_list.Add(new SettingObject("ProLogic 2", "ProLogic 2"));
                        data_list.Add(new SettingObject("ProLogic 3", "ProLogic 3"));
                        data_list.Add(new SettingObject("ProLogic 4", "ProLogic 4"));
                        data_list.Add(new SettingObject("ProLogic 5", "ProLogic 5"));
                        data_list.Add(new SettingObject("ProLogic 6", "ProLogic 6"));
                        data_list.Add(new SettingObject("ProLogic 7", "ProLogic 7"));
                        data_list.Add(new SettingObject("ProLogic 8", "ProLogic 8"));
                        data_list.Add(new SettingObject("ProLogic 9", "ProLogic 9"));
                        data_list.Add(new SettingObject("ProLogic 10", "ProLogic 10"));
                        data_list.Add(new SettingObject("50LS Aux", "50 LS Aux"));
                        data_list.Add(new SettingObject("Group Logic 1", "Group Logic 1"));
                        data_list.Add(new SettingObject("Group Logic 2", "Group Logic 2"));
                        data_list.Add(new SettingObject("Group Logic 3", "Group Logic 3"));
                        data_list.Add(new SettingObject("Group Logic 4", "Group Logic 4"));
                        data_list.Add(new SettingObject("Group Logic 5", "Group Logic 5"));
                        data_list.Add(new SettingObject("Group Logic 6", "Group Logic 6"));
                        data_list.Add(new SettingObject("Group Logic 7", "Group Logic 7"));
                        data_list.Add(new SettingObject("Group Logic 8", "Group Logic 8"));
                        data_list.Add(new SettingObject("Group Logic 9", "Group Logic 9"));
                        data_list.Add(new SettingObject("Group Logic 10", "Group Logic 10"));
                        data_list.Add(new SettingObject("Group Logic 11", "Group Logic 11"));
                        data_list.Add(new SettingObject("Group Logic 12", "Group Logic 12"));
                        data_list.Add(new SettingObject("Group Logic 13", "Group Logic 13"));
                        data_list.Add(new SettingObject("Group Logic 14", "Group Logic 14"));
                        data_list.Add(new SettingObject("Group Logic 15", "Group Logic 15"));
                        data_list.Add(new SettingObject("Group Logic 16", "Group Logic 16"));
                        data_list.Add(new SettingObject("79 Initiated", "79 Initiated"));
                        data_list.Add(new SettingObject("79 Blocked", "79 Blocked"));
                        data_list.Add(new SettingObject("50BF-1 Main", "50BF-1 Main"));
                        data_list.Add(new SettingObject("50BF-2 Main", "50BF-2 Main"));
                        data_list.Add(new SettingObject("50BF-1 Aux", "50BF-1 Aux"));
                        data_list.Add(new SettingObject("50BF-2 Aux", "50BF-2 Aux"));
                        data_list.Add(new SettingObject("79 Main Reclose", "79 Main Reclose"));
                        data_list.Add(new SettingObject("79 Aux Reclose", "79 Aux Reclose"));
                        data_list.Add(new SettingObject("79 Lead Lockout", "79 Lead Lockout"));
                        data_list.Add(new SettingObject("79 Follow Lockout", "79 Follow Lockout"));
                        data_list.Add(new SettingObject("81-1 Trip", "81-1 Trip"));
                        data_list.Add(new SettingObject("81-2 Trip", "81-2 Trip"));
                        data_list.Add(new SettingObject("81-3 Trip", "81-3 Trip"));
                        data_list.Add(new SettingObject("81-4 Trip", "81-4 Trip"));
                        data_list.Add(new SettingObject("50BF Initiate", "50BF Initiate"));
                    }

                    // Virtual inputs start at index 14 for versions other than "401" and "402",
                    // and at index 94 for those two.
                    for (int index = 1; index <= Device.vVI.Count; index++)
                        data_list.Add(new SettingObject("Virtual Input " + index.ToString(), "Virtual Input " + index.ToString()));

                    // Placed right after the virtual inputs, so its index is the virtual-input
                    // start plus vVI.Count.
                    data_list.Add(new SettingObject("Get Next Fault Event", "Get Next Fault Event"));

                    // Contacts 15 to 21 (seven entries) follow the fault-event entry, so their
                    // indices depend on vVI.Count and on the version block above.
                    for (int index = 15; index <= 21; index++)
                        data_list.Add(new SettingObject("Output Contact " + index.ToString(), "Output Contact " + index.ToString()));

                    // These two are appended at the very end, only for "401" and "402", so they
                    // shift no other entry.
                    if (Device.FileVersion == "401" || Device.FileVersion == "402")
                    {
                        data_list.Add(new SettingObject("ProLogic 11", "ProLogic 11"));
                        data_list.Add(new SettingObject("ProLogic 12", "ProLogic 12"));
                    }

                }
                else
                {
                    // In this branch the contact count comes straight from vOutput.Count, which is
                    // below 14 here. Virtual inputs and the fault-event entry follow. With 10
                    // outputs and 4 virtual inputs the list is 15 long.
                    for (int index = 1; index <= Device.vOutput.Count; index++)
                        data_list.Add(new SettingObject("Output Contact " + index.ToString(), "Output Contact " + index.ToString()));

                    for (int index = 1; index <= Device.vVI.Count; index++)
                        data_list.Add(new SettingObject("Virtual Input " + index.ToString(), "Virtual Input " + index.ToString()));

                    data_list.Add(new SettingObject("Get Next Fault Event", "Get Next Fault Event"));
                }
            }
            // Returns the list built for the current FileType; it is empty when FileType matched
            // neither branch.
            return data_list;
        }

        /// <summary>
        /// Builds the binary input list from blocks whose presence and length depend on FileType,
        /// FileVersion and the vVI and vPLogic counts. Position in the list is the point index, so
        /// each conditional or variable-length block shifts everything after it. Any FileType other
        /// than "4000" or "4500" still gets the virtual inputs and "Fault Information Available".
        /// </summary>
        static List<ISettingObject> FillDataListBI()
        {
            List<ISettingObject> data_list = new List<ISettingObject>();

            {
                // Only "4500" starts with these two entries, which pushes its external inputs to
                // indices 2 to 25.
                if (Device.FileType == "4500")
                {
                    data_list.Add(new SettingObject("Self Check fail", "Self Check fail"));
                    data_list.Add(new SettingObject("TimeSync Loss", "TimeSync Loss"));
                }

                // Only one of the two external-input runs is added, chosen by FileType.
                if (Device.FileType == "4000")
                {
                    // "4000" lists external inputs 1 to 9 here, at indices 0 to 8. Inputs 10 to 20
                    // come much later, after the virtual inputs and the fault-information entry.
                    for (int index = 1; index <= 9; index++)
                        data_list.Add(new SettingObject("External Input " + index.ToString(), "External Input " + index.ToString()));
                }
                else if (Device.FileType == "4500")
                {
                    // "4500" lists all 24 external inputs in one run, at indices 2 to 25.
                    for (int index = 1; index <= 24; index++)
                        data_list.Add(new SettingObject("External Input " + index.ToString(), "External Input " + index.ToString()));
                }

                // Added for every FileType. Example for "4000" with 16 virtual inputs: they fill
                // indices 9 to 24, and "Fault Information Available" follows at 25.
                for (int index = 1; index <= Device.vVI.Count; index++)
                    data_list.Add(new SettingObject("Virtual Input " + index.ToString(), "Virtual Input " + index.ToString()));

                if (Device.FileType == "4500")
                {
                    // Only "4500" adds one ProLogic entry per vPLogic element here. "4000" uses
                    // fixed ProLogic entries later and never reads vPLogic.
                    for (int index = 1; index <= Device.vPLogic.Count; index++)
                        data_list.Add(new SettingObject("ProLogic " + index.ToString(), "ProLogic " + index.ToString()));

                }

                // Added for every FileType. For "4500" its index is 26 + vVI.Count +
                // vPLogic.Count.
                data_list.Add(new SettingObject("Fault Information Available", "Fault Information Available"));

                if (Device.FileType == "4500")
                {
                    // The fixed "4500" block of 125 entries starts right after the
                    // fault-information entry. Its indices also move with vVI.Count and
                    // vPLogic.Count.
                    data_list.Add(new SettingObject("21P1 Trip", "21P1 Trip"));
                    data_list.Add(new SettingObject("21P2 Trip", "21P2 Trip"));
                    data_list.Add(new SettingObject("21P3 Trip", "21P3 Trip"));
                    data_list.Add(new SettingObject("21P4 Trip", "21P4 Trip"));
                    data_list.Add(new SettingObject("21P5 Trip", "21P5 Trip"));
                    data_list.Add(new SettingObject("21N1 Trip", "21N1 Trip"));
                    data_list.Add(new SettingObject("21N2 Trip", "21N2 Trip"));
                    data_list.Add(new SettingObject("21N3 Trip", "21N3 Trip"));
                    data_list.Add(new SettingObject("21N4 Trip", "21N4 Trip"));
                    data_list.Add(new SettingObject("21N5 Trip", "21N5 Trip"));
                    data_list.Add(new SettingObject("68 Power Swing", "68 Power Swing"));
                    data_list.Add(new SettingObject("Load Encroachment Block", "Load Encroachment Block"));
                    data_list.Add(new SettingObject("Distance Scheme Trip", "Distance Scheme Trip"));
                    data_list.Add(new SettingObject("Distance Scheme Send", "Distance Scheme Send"));
                    data_list.Add(new SettingObject("DEF Scheme Trip", "DEF Scheme Trip"));
                    data_list.Add(new SettingObject("DEF Scheme Send", "DEF Scheme Send"));
                    data_list.Add(new SettingObject("SOTF", "SOTF"));
                    data_list.Add(new SettingObject("25/27/59 Sync Check", "25/27/59 Sync Check"));
                    data_list.Add(new SettingObject("59-1 Main Trip", "59-1 Main Trip"));
                    data_list.Add(new SettingObject("59-1 Aux Trip", "59-1 Aux Trip"));
                    data_list.Add(new SettingObject("59-2 Main Trip", "59-2 Main Trip"));
                    data_list.Add(new SettingObject("59-2 Aux Trip", "59-2 Aux Trip"));
                    data_list.Add(new SettingObject("59N Def Trip", "59N Def Trip"));
                    data_list.Add(new SettingObject("59N Inv Trip", "59N Inv Trip"));
                    data_list.Add(new SettingObject("27 Main Trip", "27 Main Trip"));
                    data_list.Add(new SettingObject("27 Aux Trip", "27 Aux Trip"));
                    data_list.Add(new SettingObject("60 LOP", "60 LOP"));
                    data_list.Add(new SettingObject("60CTS Main", "60CTS Main"));
                    data_list.Add(new SettingObject("60CTS Aux", "60CTS Aux"));
                    data_list.Add(new SettingObject("81-1 Trip", "81-1 Trip"));
                    data_list.Add(new SettingObject("81-2 Trip", "81-2 Trip"));
                    data_list.Add(new SettingObject("81-3 Trip", "81-3 Trip"));
                    data_list.Add(new SettingObject("81-4 Trip", "81-4 Trip"));
                    data_list.Add(new SettingObject("50LS Main", "50LS Main"));
                    data_list.Add(new SettingObject("50LS Aux", "50LS Aux"));
                    data_list.Add(new SettingObject("50BF-1 Main", "50BF-1 Main"));
                    data_list.Add(new SettingObject("50BF-1 Aux", "50BF-1 Aux"));
                    data_list.Add(new SettingObject("50BF-2 Main", "50BF-2 Main"));
                    data_list.Add(new SettingObject("50BF-2 Aux", "50BF-2 Aux"));
                    data_list.Add(new SettingObject("51 Trip", "51 Trip"));
                    data_list.Add(new SettingObject("50 Trip", "50 Trip"));
                    data_list.Add(new SettingObject("51N Trip", "51N Trip"));
                    data_list.Add(new SettingObject("50N Trip", "50N Trip"));
                    data_list.Add(new SettingObject("51G Trip", "51G Trip"));
                    data_list.Add(new SettingObject("50G Trip", "50G Trip"));
                    data_list.Add(new SettingObject("46-51 Trip", "46-51 Trip"));
                    data_list.Add(new SettingObject("46-50 Trip", "46-50 Trip"));
                    data_list.Add(new SettingObject("ZCircle Trigger", "ZCircle Trigger"));
                    data_list.Add(new SettingObject("21P2 Alarm", "21P2 Alarm"));
                    data_list.Add(new SettingObject("21P3 Alarm", "21P3 Alarm"));
                    data_list.Add(new SettingObject("21P4 Alarm", "21P4 Alarm"));
                    data_list.Add(new SettingObject("21P5 Alarm", "21P5 Alarm"));
                    data_list.Add(new SettingObject("21N2 Alarm", "21N2 Alarm"));
                    data_list.Add(new SettingObject("21N3 Alarm", "21N3 Alarm"));
                    data_list.Add(new SettingObject("21N4 Alarm", "21N4 Alarm"));
                    data_list.Add(new SettingObject("21N5 Alarm", "21N5 Alarm"));
                    data_list.Add(new SettingObject("68 OutBlinder Alarm", "68 OutBlinder Alarm"));
                    data_list.Add(new SettingObject("68 InBlinder Alarm", "68 InBlinder Alarm"));
                    data_list.Add(new SettingObject("59N Def Alarm", "59N Def Alarm"));
                    data_list.Add(new SettingObject("59N Inv Alarm", "59N Inv Alarm"));
                    data_list.Add(new SettingObject("51 Alarm", "51 Alarm"));
                    data_list.Add(new SettingObject("51N Alarm", "51N Alarm"));
                    data_list.Add(new SettingObject("51G Alarm", "51G Alarm"));
                    data_list.Add(new SettingObject("46-51 Alarm", "46-51 Alarm"));
                    data_list.Add(new SettingObject("50BF Initiate", "50BF Initiate"));
                    data_list.Add(new SettingObject("79-3 Phase Initiated", "79-3 Phase Initiated"));
                    data_list.Add(new SettingObject("79-3 Phase Blocked", "79-3 Phase Blocked"));
                    data_list.Add(new SettingObject("79-3 Phase Main Reclose", "79-3 Phase Main Reclose"));
                    data_list.Add(new SettingObject("79-3 Phase Aux Reclose", "79-3 Phase Aux Reclose"));
                    data_list.Add(new SettingObject("79-3 Phase Lead Lockout", "79-3 Phase Lead Lockout"));
                    data_list.Add(new SettingObject("79-3 Phase Follow Lockout", "79-3 Phase Follow Lockout"));
                    data_list.Add(new SettingObject("79-1 Phase A Main Reclose", "79-1 Phase A Main Reclose"));
                    data_list.Add(new SettingObject("79-1 Phase B Main Reclose", "79-1 Phase B Main Reclose"));
                    data_list.Add(new SettingObject("79-1 Phase C Main Reclose", "79-1 Phase C Main Reclose"));
                    data_list.Add(new SettingObject("79-1 Phase A Aux Reclose", "79-1 Phase A Aux Reclose"));
                    data_list.Add(new SettingObject("79-1 Phase B Aux Reclose", "79-1 Phase B Aux Reclose"));
                    data_list.Add(new SettingObject("79-1 Phase C Aux Reclose", "79-1 Phase C Aux Reclose"));
                    data_list.Add(new SettingObject("79-1 Phase Lead Lockout", "79-1 Phase Lead Lockout"));
                    data_list.Add(new SettingObject("79-1 Phase Follow Lockout", "79-1 Phase Follow Lockout"));
                    data_list.Add(new SettingObject("79-1 Phase Initiated", "79-1 Phase Initiated"));
                    data_list.Add(new SettingObject("79-1 Phase Blocked", "79-1 Phase Blocked"));
                    data_list.Add(new SettingObject("1 Phase Open Timeout", "1 Phase Open Timeout"));
                    data_list.Add(new SettingObject("1 Phase Fault Lockout", "1 Phase Fault Lockout"));
                    data_list.Add(new SettingObject("3 Phase Fault Lockout", "3 Phase Fault Lockout"));
                    data_list.Add(new SettingObject("1/3 Phase Fault Lockout", "1/3 Phase Fault Lockout"));
                    data_list.Add(new SettingObject("79 Fault lockout", "79 Fault lockout"));
                    data_list.Add(new SettingObject("Successful Reclose Main", "Successful Reclose Main"));
                    data_list.Add(new SettingObject("Successful Reclose Aux", "Successful Reclose Aux"));
                    data_list.Add(new SettingObject("59-1 Main A Trip", "59-1 Main A Trip"));
                    data_list.Add(new SettingObject("59-1 Main B Trip", "59-1 Main B Trip"));
                    data_list.Add(new SettingObject("59-1 Main C Trip", "59-1 Main C Trip"));
                    data_list.Add(new SettingObject("59-1 Aux A Trip", "59-1 Aux A Trip"));
                    data_list.Add(new SettingObject("59-1 Aux B Trip", "59-1 Aux B Trip"));
                    data_list.Add(new SettingObject("59-1 Aux C Trip", "59-1 Aux C Trip"));
                    data_list.Add(new SettingObject("59-2 Main A Trip", "59-2 Main A Trip"));
                    data_list.Add(new SettingObject("59-2 Main B Trip", "59-2 Main B Trip"));
                    data_list.Add(new SettingObject("59-2 Main C Trip", "59-2 Main C Trip"));
                    data_list.Add(new SettingObject("59-2 Aux A Trip", "59-2 Aux A Trip"));
                    data_list.Add(new SettingObject("59-2 Aux B Trip", "59-2 Aux B Trip"));
                    data_list.Add(new SettingObject("59-2 Aux C Trip", "59-2 Aux C Trip"));
                    data_list.Add(new SettingObject("27 Main A Trip", "27 Main A Trip"));
                    data_list.Add(new SettingObject("27 Main B Trip", "27 Main B Trip"));
                    data_list.Add(new SettingObject("27 Main C Trip", "27 Main C Trip"));
                    data_list.Add(new SettingObject("27 Aux A Trip", "27 Aux A Trip"));
                    data_list.Add(new SettingObject("27 Aux B Trip", "27 Aux B Trip"));
                    data_list.Add(new SettingObject("27 Aux C Trip", "27 Aux C Trip"));
                    data_list.Add(new SettingObject("81-1 OF Trip", "81-1 OF Trip"));
                    data_list.Add(new SettingObject("81-1 UF Trip", "81-1 UF Trip"));
                    data_list.Add(new SettingObject("81-1 FRC Trip", "81-1 FRC Trip"));
                    data_list.Add(new SettingObject("81-2 OF Trip", "81-2 OF Trip"));
                    data_list.Add(new SettingObject("81-2 UF Trip", "81-2 UF Trip"));
                    data_list.Add(new SettingObject("81-2 FRC Trip", "81-2 FRC Trip"));
                    data_list.Add(new SettingObject("81-3 OF Trip", "81-3 OF Trip"));
                    data_list.Add(new SettingObject("81-3 UF Trip", "81-3 UF Trip"));
                    data_list.Add(new SettingObject("81-3 FRC Trip", "81-3 FRC Trip"));
                    data_list.Add(new SettingObject("81-4 OF Trip", "81-4 OF Trip"));
                    data_list.Add(new SettingObject("81-4 UF Trip", "81-4 UF Trip"));
                    data_list.Add(new SettingObject("81-4 FRC Trip", "81-4 FRC Trip"));
                    data_list.Add(new SettingObject("50LS Main A", "50LS Main A"));
                    data_list.Add(new SettingObject("50LS Main B", "50LS Main B"));
                    data_list.Add(new SettingObject("50LS Main C", "50LS Main C"));
                    data_list.Add(new SettingObject("50LS Aux A", "50LS Aux A"));
                    data_list.Add(new SettingObject("50LS Aux B", "50LS Aux B"));
                    data_list.Add(new SettingObject("50LS Aux C", "50LS Aux C"));
                    data_list.Add(new SettingObject("Relay Inoperative", "Relay Inoperative"));

                    // Contacts again run from 2 to 32, giving 31 entries.
                    for (int index = 2; index <= 32; index++)
                        data_list.Add(new SettingObject("Output Contact " + index.ToString(), "Output Contact " + index.ToString()));

                    // Versions are excluded rather than listed. "601" stops here, and "602" gets
                    // only 46BC Trip. Every other version string, including one not named
                    // anywhere, also gets the 47 per-phase entries below.
                    if (Device.FileVersion != "601")
                    {
                        data_list.Add(new SettingObject("46BC Trip", "46BC Trip"));

                        // Nested inside the "601" test, so these 47 entries need a version that is
                        // neither "601" nor "602".
                        if (Device.FileVersion != "602")
                        {
                            data_list.Add(new SettingObject("21P1 A Trip", "21P1 A Trip"));
                            data_list.Add(new SettingObject("21P1 B Trip", "21P1 B Trip"));
                            data_list.Add(new SettingObject("21P1 C Trip", "21P1 C Trip"));
                            data_list.Add(new SettingObject("21P1 G Trip", "21P1 G Trip"));
                            data_list.Add(new SettingObject("21P2 A Trip", "21P2 A Trip"));
                            data_list.Add(new SettingObject("21P2 B Trip", "21P2 B Trip"));
                            data_list.Add(new SettingObject("21P2 C Trip", "21P2 C Trip"));
                            data_list.Add(new SettingObject("21P2 G Trip", "21P2 G Trip"));
                            data_list.Add(new SettingObject("21P3 A Trip", "21P3 A Trip"));
                            data_list.Add(new SettingObject("21P3 B Trip", "21P3 B Trip"));
                            data_list.Add(new SettingObject("21P3 C Trip", "21P3 C Trip"));
                            data_list.Add(new SettingObject("21P3 G Trip", "21P3 G Trip"));
                            data_list.Add(new SettingObject("21P4 A Trip", "21P4 A Trip"));
                            data_list.Add(new SettingObject("21P4 B Trip", "21P4 B Trip"));
                            data_list.Add(new SettingObject("21P4 C Trip", "21P4 C Trip"));
                            data_list.Add(new SettingObject("21P4 G Trip", "21P4 G Trip"));
                            data_list.Add(new SettingObject("21P5 A Trip", "21P5 A Trip"));
                            data_list.Add(new SettingObject("21P5 B Trip", "21P5 B Trip"));
                            data_list.Add(new SettingObject("21P5 C Trip", "21P5 C Trip"));
                            data_list.Add(new SettingObject("21P5 G Trip", "21P5 G Trip"));
                            data_list.Add(new SettingObject("21N1 A Trip", "21N1 A Trip"));
                            data_list.Add(new SettingObject("21N1 B Trip", "21N1 B Trip"));
                            data_list.Add(new SettingObject("21N1 C Trip", "21N1 C Trip"));
                            data_list.Add(new SettingObject("21N2 A Trip", "21N2 A Trip"));
                            data_list.Add(new SettingObject("21N2 B Trip", "21N2 B Trip"));
                            data_list.Add(new SettingObject("21N2 C Trip", "21N2 C Trip"));
                            data_list.Add(new SettingObject("21N3 A Trip", "21N3 A Trip"));
                            data_list.Add(new SettingObject("21N3 B Trip", "21N3 B Trip"));
                            data_list.Add(new SettingObject("21N3 C Trip", "21N3 C Trip"));
                            data_list.Add(new SettingObject("21N4 A Trip", "21N4 A Trip"));
                            data_list.Add(new SettingObject("21N4 B Trip", "21N4 B Trip"));
                            data_list.Add(new SettingObject("21N4 C Trip", "21N4 C Trip"));
                            data_list.Add(new SettingObject("21N5 A Trip", "21N5 A Trip"));
                            data_list.Add(new SettingObject("21N5 B Trip", "21N5 B Trip"));
                            data_list.Add(new SettingObject("21N5 C Trip", "21N5 C Trip"));
                            data_list.Add(new SettingObject("50 A Trip", "50 A Trip"));
                            data_list.Add(new SettingObject("50 B Trip", "50 B Trip"));
                            data_list.Add(new SettingObject("50 C Trip", "50 C Trip"));
                            data_list.Add(new SettingObject("51 A Trip", "51 A Trip"));
                            data_list.Add(new SettingObject("51 B Trip", "51 B Trip"));
                            data_list.Add(new SettingObject("51 C Trip", "51 C Trip"));
                            data_list.Add(new SettingObject("50N A Trip", "50N A Trip"));
                            data_list.Add(new SettingObject("50N B Trip", "50N B Trip"));
                            data_list.Add(new SettingObject("50N C Trip", "50N C Trip"));
                            data_list.Add(new SettingObject("51N A Trip", "51N A Trip"));
                            data_list.Add(new SettingObject("51N B Trip", "51N B Trip"));
                            data_list.Add(new SettingObject("51N C Trip", "51N C Trip"));
                        }
                    }

                }
                else if (Device.FileType == "4000")
                {
                    // For "4000", external inputs 10 to 20 come after the virtual inputs and the
                    // fault-information entry. Their indices therefore depend on vVI.Count, unlike
                    // inputs 1 to 9, which always sit at 0 to 8.
                    data_list.Add(new SettingObject("External Input 10", "External Input 10"));
                    data_list.Add(new SettingObject("External Input 11", "External Input 11"));
                    data_list.Add(new SettingObject("External Input 12", "External Input 12"));
                    data_list.Add(new SettingObject("External Input 13", "External Input 13"));
                    data_list.Add(new SettingObject("External Input 14", "External Input 14"));
                    data_list.Add(new SettingObject("External Input 15", "External Input 15"));
                    data_list.Add(new SettingObject("External Input 16", "External Input 16"));
                    data_list.Add(new SettingObject("External Input 17", "External Input 17"));
                    data_list.Add(new SettingObject("External Input 18", "External Input 18"));
                    data_list.Add(new SettingObject("External Input 19", "External Input 19"));
                    data_list.Add(new SettingObject("External Input 20", "External Input 20"));
                    // From here on, the "4000" entries keep a fixed order relative to each other.
                    // Their absolute indices still include the vVI.Count offset from earlier.
                    data_list.Add(new SettingObject("21P1 Trip", "21P1 Trip"));
                    data_list.Add(new SettingObject("21P2 Trip", "21P2 Trip"));
                    data_list.Add(new SettingObject("21P3 Trip", "21P3 Trip"));
                    data_list.Add(new SettingObject("21P4 Trip", "21P4 Trip"));
                    data_list.Add(new SettingObject("51 Trip", "51 Trip"));
                    data_list.Add(new SettingObject("50 Trip", "50 Trip"));
                    data_list.Add(new SettingObject("21N1 Trip", "21N1 Trip"));
                    data_list.Add(new SettingObject("21N2 Trip", "21N2 Trip"));
                    data_list.Add(new SettingObject("21N3 Trip", "21N3 Trip"));
                    data_list.Add(new SettingObject("21N4 Trip", "21N4 Trip"));
                    // Exactly one entry is added either way, so the following indices do not
                    // depend on this choice. Only "401" gets the "68 Out of Step" name.
                    if (Device.FileVersion == "401")
                    {
                        data_list.Add(new SettingObject("68 Out of Step", "68 Out of Step"));
                    }
                    else
                    {
                        data_list.Add(new SettingObject("68 Power Swing", "68 Power Swing"));
                    }
                    data_list.Add(new SettingObject("51N Trip", "51N Trip"));
                    data_list.Add(new SettingObject("50N Trip", "50N Trip"));
                    data_list.Add(new SettingObject("46-51 Trip", "46-51 Trip"));
                    data_list.Add(new SettingObject("46-50 Trip", "46-50 Trip"));
                    data_list.Add(new SettingObject("Deadline Trip", "Deadline Trip"));
                    data_list.Add(new SettingObject("Comm Scheme Trip", "Comm Scheme Trip"));
                    data_list.Add(new SettingObject("Comm Scheme Send", "Comm Scheme Send"));
                    data_list.Add(new SettingObject("60 Alarm", "60 Alarm"));
                    data_list.Add(new SettingObject("Self Check Fail", "Self Check Fail"));
                    data_list.Add(new SettingObject("27 Main Trip", "27 Main Trip"));
                    data_list.Add(new SettingObject("27 Aux Trip", "27 Aux Trip"));
                    data_list.Add(new SettingObject("59 Main Trip", "59 Main Trip"));
                    data_list.Add(new SettingObject("59 Aux Trip", "59 Aux Trip"));
                    data_list.Add(new SettingObject("50LS Main", "50 LS Main"));
                    data_list.Add(new SettingObject("50LS Aux", "50 LS Aux"));
                    data_list.Add(new SettingObject("50BF-1 Main", "50BF-1 Main"));
                    data_list.Add(new SettingObject("50BF-2 Main", "50BF-2 Main"));
                    data_list.Add(new SettingObject("81-1 Trip", "81-1 Trip"));
                    data_list.Add(new SettingObject("81-2 Trip", "81-2 Trip"));
                    data_list.Add(new SettingObject("81-3 Trip", "81-3 Trip"));
                    data_list.Add(new SettingObject("81-4 Trip", "81-4 Trip"));
                    // "4000" lists ProLogic 1 to 12 as fixed entries here, whatever vPLogic holds.
                    data_list.Add(new SettingObject("ProLogic 1", "ProLogic 1"));
                    data_list.Add(new SettingObject("ProLogic 2", "ProLogic 2"));
                    data_list.Add(new SettingObject("ProLogic 3", "ProLogic 3"));
                    data_list.Add(new SettingObject("ProLogic 4", "ProLogic 4"));
                    data_list.Add(new SettingObject("ProLogic 5", "ProLogic 5"));
                    data_list.Add(new SettingObject("ProLogic 6", "ProLogic 6"));
                    data_list.Add(new SettingObject("ProLogic 7", "ProLogic 7"));
                    data_list.Add(new SettingObject("ProLogic 8", "ProLogic 8"));
                    data_list.Add(new SettingObject("ProLogic 9", "ProLogic 9"));
                    data_list.Add(new SettingObject("ProLogic 10", "ProLogic 10"));
                    data_list.Add(new SettingObject("ProLogic 11", "ProLogic 11"));
                    data_list.Add(new SettingObject("ProLogic 12", "ProLogic 12"));
                    // Output contacts 1 to 21 are fixed here, regardless of vOutput. The BO list,
                    // by contrast, checks vOutput.Count before using a fixed layout.
                    data_list.Add(new SettingObject("Output Contact 1", "Output Contact 1"));
                    data_list.Add(new SettingObject("Output Contact 2", "Output Contact 2"));
                    data_list.Add(new SettingObject("Output Contact 3", "Output Contact 3"));
                    data_list.Add(new SettingObject("Output Contact 4", "Output Contact 4"));
                    data_list.Add(new SettingObject("Output Contact 5", "Output Contact 5"));
                    data_list.Add(new SettingObject("Output Contact 6", "Output Contact 6"));
                    data_list.Add(new SettingObject("Output Contact 7", "Output Contact 7"));
                    data_list.Add(new SettingObject("Output Contact 8", "Output Contact 8"));
                    data_list.Add(new SettingObject("Output Contact 9", "Output Contact 9"));
                    data_list.Add(new SettingObject("Output Contact 10", "Output Contact 10"));
                    data_list.Add(new SettingObject("Output Contact 11", "Output Contact 11"));
                    data_list.Add(new SettingObject("Output Contact 12", "Output Contact 12"));
                    data_list.Add(new SettingObject("Output Contact 13", "Output Contact 13"));
                    data_list.Add(new SettingObject("Output Contact 14", "Output Contact 14"));
                    data_list.Add(new SettingObject("Output Contact 15", "Output Contact 15"));
                    data_list.Add(new SettingObject("Output Contact 16", "Output Contact 16"));
                    data_list.Add(new SettingObject("Output Contact 17", "Output Contact 17"));
                    data_list.Add(new SettingObject("Output Contact 18", "Output Contact 18"));
                    data_list.Add(new SettingObject("Output Contact 19", "Output Contact 19"));
                    data_list.Add(new SettingObject("Output Contact 20", "Output Contact 20"));
                    data_list.Add(new SettingObject("Output Contact 21", "Output Contact 21"));
                    // Each nested test below excludes more versions, so the later blocks are
                    // present for fewer known versions. "401" and "402" stop before this block,
                    // "403" before 21P5 Trip, "404" before Load Encroachment Block, and "405" and
                    // "406" before 59-2 Main Trip. A version string not named in these tests gets
                    // every block.
                    if (Device.FileVersion != "401" && Device.FileVersion != "402")
                    {
                        data_list.Add(new SettingObject("ZCircle Trigger", "ZCircle Trigger"));
                        data_list.Add(new SettingObject("21P2 Alarm", "21P2 Alarm"));
                        data_list.Add(new SettingObject("21P3 Alarm", "21P3 Alarm"));
                        data_list.Add(new SettingObject("21P4 Alarm", "21P4 Alarm"));
                        data_list.Add(new SettingObject("21N2 Alarm", "21N2 Alarm"));
                        data_list.Add(new SettingObject("21N3 Alarm", "21N3 Alarm"));
                        data_list.Add(new SettingObject("21N4 Alarm", "21N4 Alarm"));
                        data_list.Add(new SettingObject("51 Alarm", "51 Alarm"));
                        data_list.Add(new SettingObject("51N Alarm", "51N Alarm"));
                        data_list.Add(new SettingObject("46-51 Alarm", "46-51 Alarm"));
                        data_list.Add(new SettingObject("68 OutBlinder Alarm", "68 OutBlinder Alarm"));
                        data_list.Add(new SettingObject("68 InBlinder Alarm", "68 InBlinder Alarm"));
                        data_list.Add(new SettingObject("25/27/59 Sync Check", "25/27/59 Sync Check"));
                        data_list.Add(new SettingObject("50BF-1 Aux", "50BF-1 Aux"));
                        data_list.Add(new SettingObject("50BF-2 Aux", "50BF-2 Aux"));
                        data_list.Add(new SettingObject("50BF Initiate", "50BF Initiate"));
                        data_list.Add(new SettingObject("79-3 Phase Initiated", "79-3 Phase Initiated"));
                        data_list.Add(new SettingObject("79-3 Phase Blocked", "79-3 Phase Blocked"));
                        data_list.Add(new SettingObject("79-3 Phase Main Reclose", "79-3 Phase Main Reclose"));
                        data_list.Add(new SettingObject("79-3 Phase Aux Reclose", "79-3 Phase Aux Reclose"));
                        data_list.Add(new SettingObject("79-3 Phase Lead Lockout", "79-3 Phase Lead Lockout"));
                        data_list.Add(new SettingObject("79-3 Phase Follow Lockout", "79-3 Phase Follow Lockout"));
                        data_list.Add(new SettingObject("79-1 Phase A Main Reclose", "79-1 Phase A Main Reclose"));
                        data_list.Add(new SettingObject("79-1 Phase B Main Reclose", "79-1 Phase B Main Reclose"));
                        data_list.Add(new SettingObject("79-1 Phase C Main Reclose", "79-1 Phase C Main Reclose"));
                        data_list.Add(new SettingObject("79-1 Phase A Aux Reclose", "79-1 Phase A Aux Reclose"));
                        data_list.Add(new SettingObject("79-1 Phase B Aux Reclose", "79-1 Phase B Aux Reclose"));
                        data_list.Add(new SettingObject("79-1 Phase C Aux Reclose", "79-1 Phase C Aux Reclose"));
                        data_list.Add(new SettingObject("79-1 Phase Lead Lockout", "79-1 Phase Lead Lockout"));
                        data_list.Add(new SettingObject("79-1 Phase Follow Lockout", "79-1 Phase Follow Lockout"));
                        data_list.Add(new SettingObject("79-1 Phase Initiated", "79-1 Phase Initiated"));
                        data_list.Add(new SettingObject("79-1 Phase Blocked", "79-1 Phase Blocked"));
                        data_list.Add(new SettingObject("1 Phase Open Timeout", "1 Phase Open Timeout"));
                        data_list.Add(new SettingObject("1 Phase Fault Lockout", "1 Phase Fault Lockout"));
                        data_list.Add(new SettingObject("3 Phase Fault Lockout", "3 Phase Fault Lockout"));
                        data_list.Add(new SettingObject("1/3 Phase Fault Lockout", "1/3 Phase Fault Lockout"));
                        data_list.Add(new SettingObject("DEF Scheme Trip", "DEF Scheme Trip"));
                        data_list.Add(new SettingObject("DEF Scheme Send", "DEF Scheme Send"));
                        data_list.Add(new SettingObject("ProLogic 13", "ProLogic 13"));
                        data_list.Add(new SettingObject("ProLogic 14", "ProLogic 14"));
                        data_list.Add(new SettingObject("ProLogic 15", "ProLogic 15"));
                        data_list.Add(new SettingObject("ProLogic 16", "ProLogic 16"));
                        data_list.Add(new SettingObject("ProLogic 17", "ProLogic 17"));
                        data_list.Add(new SettingObject("ProLogic 18", "ProLogic 18"));
                        data_list.Add(new SettingObject("ProLogic 19", "ProLogic 19"));
                        data_list.Add(new SettingObject("ProLogic 20", "ProLogic 20"));
                        data_list.Add(new SettingObject("ProLogic 21", "ProLogic 21"));
                        data_list.Add(new SettingObject("ProLogic 22", "ProLogic 22"));
                        data_list.Add(new SettingObject("ProLogic 23", "ProLogic 23"));
                        data_list.Add(new SettingObject("ProLogic 24", "ProLogic 24"));
                        data_list.Add(new SettingObject("IRIG-B Signal Loss", "IRIG-B Signal Loss"));
                        data_list.Add(new SettingObject("27 Main A Trip", "27 Main A Trip"));
                        data_list.Add(new SettingObject("27 Main B Trip", "27 Main B Trip"));
                        data_list.Add(new SettingObject("27 Main C Trip", "27 Main C Trip"));
                        data_list.Add(new SettingObject("27 Aux A Trip", "27 Aux A Trip"));
                        data_list.Add(new SettingObject("27 Aux B Trip", "27 Aux B Trip"));
                        data_list.Add(new SettingObject("27 Aux C Trip", "27 Aux C Trip"));
                        data_list.Add(new SettingObject("59-1 Main A Trip", "59-1 Main A Trip"));
                        data_list.Add(new SettingObject("59-1 Main B Trip", "59-1 Main B Trip"));
                        data_list.Add(new SettingObject("59-1 Main C Trip", "59-1 Main C Trip"));
                        data_list.Add(new SettingObject("59-1 Aux A Trip", "59-1 Aux A Trip"));
                        data_list.Add(new SettingObject("59-1 Aux B Trip", "59-1 Aux B Trip"));
                        data_list.Add(new SettingObject("59-1 Aux C Trip", "59-1 Aux C Trip"));
                        data_list.Add(new SettingObject("50LS Main A", "50LS Main A"));
                        data_list.Add(new SettingObject("50LS Main B", "50LS Main B"));
                        data_list.Add(new SettingObject("50LS Main C", "50LS Main C"));
                        data_list.Add(new SettingObject("50LS Aux A", "50LS Aux A"));
                        data_list.Add(new SettingObject("50LS Aux B", "50LS Aux B"));
                        data_list.Add(new SettingObject("50LS Aux C", "50LS Aux C"));
                        data_list.Add(new SettingObject("81-1 OF Trip", "81-1 OF Trip"));
                        data_list.Add(new SettingObject("81-1 UF Trip", "81-1 UF Trip"));
                        data_list.Add(new SettingObject("81-1 FRC Trip", "81-1 FRC Trip"));
                        data_list.Add(new SettingObject("81-2 OF Trip", "81-2 OF Trip"));
                        data_list.Add(new SettingObject("81-2 UF Trip", "81-2 UF Trip"));
                        data_list.Add(new SettingObject("81-2 FRC Trip", "81-2 FRC Trip"));
                        data_list.Add(new SettingObject("81-3 OF Trip", "81-3 OF Trip"));
                        data_list.Add(new SettingObject("81-3 UF Trip", "81-3 UF Trip"));
                        data_list.Add(new SettingObject("81-3 FRC Trip", "81-3 FRC Trip"));
                        data_list.Add(new SettingObject("81-4 OF Trip", "81-4 OF Trip"));
                        data_list.Add(new SettingObject("81-4 UF Trip", "81-4 UF Trip"));
                        data_list.Add(new SettingObject("81-4 FRC Trip", "81-4 FRC Trip"));
                        // Reached only when the version is neither "401", "402" nor "403".
                        if (Device.FileVersion != "403")
                        {
                            data_list.Add(new SettingObject("21P5 Trip", "21P5 Trip"));
                            data_list.Add(new SettingObject("21N5 Trip", "21N5 Trip"));
                            data_list.Add(new SettingObject("21P5 Alarm", "21P5 Alarm"));
                            data_list.Add(new SettingObject("21N5 Alarm", "21N5 Alarm"));
                            data_list.Add(new SettingObject("59N Def trip", "59N Def trip"));
                            data_list.Add(new SettingObject("59N Inv trip", "59N Inv trip"));
                            data_list.Add(new SettingObject("59N Def Alarm", "59N Def Alarm"));
                            data_list.Add(new SettingObject("59N Inv Alarm", "59N Inv Alarm"));
                            data_list.Add(new SettingObject("60CTS Main", "60CTS Main"));
                            data_list.Add(new SettingObject("60CTS Aux", "60CTS Aux"));
                            // Load Encroachment Block and everything nested below it also need a
                            // version other than "404".
                            if (Device.FileVersion != "404")
                            {
                                data_list.Add(new SettingObject("Load Encroachment Block", "Load Encroachment Block"));
                                // The innermost eleven entries additionally need a version other
                                // than "405" and "406". They are the last entries in the "4000" BI
                                // list.
                                if (Device.FileVersion != "405" && Device.FileVersion != "406")
                                {
                                    data_list.Add(new SettingObject("59-2 Main Trip", "59-2 Main Trip"));
                                    data_list.Add(new SettingObject("59-2 Aux Trip", "59-2 Aux Trip"));
                                    data_list.Add(new SettingObject("59-2 Main A Trip", "59-2 Main A Trip"));
                                    data_list.Add(new SettingObject("59-2 Main B Trip", "59-2 Main B Trip"));
                                    data_list.Add(new SettingObject("59-2 Main C Trip", "59-2 Main C Trip"));
                                    data_list.Add(new SettingObject("59-2 Aux A Trip", "59-2 Aux A Trip"));
                                    data_list.Add(new SettingObject("59-2 Aux B Trip", "59-2 Aux B Trip"));
                                    data_list.Add(new SettingObject("59-2 Aux C Trip", "59-2 Aux C Trip"));
                                    data_list.Add(new SettingObject("Successful Reclose Main", "Successful Reclose Main"));
                                    data_list.Add(new SettingObject("Successful Reclose Aux", "Successful Reclose Aux"));
                                    data_list.Add(new SettingObject("79 Fault lockout", "79 Fault lockout"));
                                }
                            }
                        }
                    }
                }
            }

            // Returns the list. Nothing is cached, so the next call rebuilds it from the current
            // Device values.
            return data_list;
        }


        /// <summary>
        /// Lower-cases the input first because TextInfo.ToTitleCase leaves words that are entirely
        /// upper case unchanged. Without this step, "MAP0" would stay "MAP0" instead of becoming
        /// "Map0".
        /// </summary>
        string ToTitleCase(string input)
        {
            // Uses the current thread's culture, so casing rules can differ between threads or
            // machines with different culture settings. A null input throws from ToLower.
            return Thread.CurrentThread
                                       .CurrentCulture
                                       .TextInfo
                                       .ToTitleCase(input.ToLower());
        }
    }
}
