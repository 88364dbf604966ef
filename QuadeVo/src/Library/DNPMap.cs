/*
 * Renders one named map of point flags as XML. A DNPMap is created with a map name such as
 * BI_MAP3, its bsFlags list is filled from outside this class, and FormatXml then writes a caption
 * for the map and one param child per flag. The name picks one of three label lists (BI, BO or AI)
 * and a starting offset of 32 times the map number, so flag j of the map is labelled with list
 * entry offset + j and keyed offset + j + 1. The lists are rebuilt from shared Device state on
 * every call, so the label a flag gets depends on Device.FileVersion, Device.FileType and the
 * counts in Device.vVI and Device.vPLogic at the moment FormatXml runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;
using System.Threading;

namespace QuadeVo.Library
{
    /// <summary>
    /// Holds the flag values for a single map. The fields are not checked against each other:
    /// bsFlags may be any length, and only FormatXml bounds it against the size of the label list
    /// that sName selects.
    /// </summary>
    public class DNPMap
    {
        #region PUBLIC FIELDs
        /// <summary>
        /// Used in two ways: as the alias lookup key for the map caption in FormatXml, and as the
        /// switch key in SetupDataListWithIndex. Only exact, case-sensitive matches select a list:
        /// BI_MAP0 to BI_MAP16, BO_MAP0 to BO_MAP4 and AI_MAP0 to AI_MAP13. Any other name yields
        /// an element with a caption but no param children.
        /// </summary>
        public string sName = "";
        /// <summary>
        /// One int per point in this map, in label-list order. Only the value 1 counts as active,
        /// both in getActiveValue and in FormatXml. Position j lines up with label entry offset +
        /// j, so the list has to be filled in the same order in which the Fill methods build their
        /// entries.
        /// </summary>
        public List<int> bsFlags = new List<int>();
        /// <summary>
        /// When true, FormatXml writes Value Invalid for every param of this map and ignores the
        /// flag contents. getActiveValue does not read this field and still reports the raw flags.
        /// </summary>
        public bool flagInvaild = false;
        #endregion

        #region PUBLIC CONSTRUCTORs
        /// <summary>
        /// Stores only the name. bsFlags starts empty and flagInvaild starts false, so FormatXml on
        /// a fresh object writes the element attributes and no params.
        /// </summary>
        public DNPMap(string name)
        {
            this.sName = name;
        }
        #endregion

        #region PUBLIC METHODs
        /// <summary>
        /// Reads one flag by its zero-based position within this map, not by the global label
        /// index. For example, in BI_MAP1, index 0 is the flag that FormatXml labels with BI entry
        /// 32 and writes with Key 33. An index outside 0 to bsFlags.Count - 1 makes the List
        /// indexer throw ArgumentOutOfRangeException, and nothing here catches it.
        /// </summary>
        public bool getActiveValue(int index)
        {
            // The comparison is exact: a stored 0, 2 or -1 all give false. This matches the
            // Active/InActive rule in FormatXml.
            if (this.bsFlags[index] != 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Fills the given element in two stages. First it sets the element's own name and Caption
        /// attributes, then it appends one param child for each flag that has a matching label
        /// entry. The attributes are overwritten on a repeat call, but the children are appended,
        /// so calling this twice on the same element duplicates the params.
        /// </summary>
        public void FormatXml(XmlElement e)
        {
            // Children must come from the document that owns e, because XmlNode.AppendChild
            // rejects a node created by a different XmlDocument.
            XmlDocument owner = e.OwnerDocument;
            string[] sWords;
            string sAlias = "";
            // This local shadows the field of the same name. That is why the field is always
            // written as this.sName in this method, and the local holds each param's trimmed name
            // during the loop.
            string sName = "";
            string sCaption = "";
            string sKey = "";

            // A whole-name alias wins outright. If the alias table has a key equal to the full map
            // name, that value's ToString becomes the caption and no per-word processing happens.
            if (Device.saAlias.Property.ContainsKey(this.sName))
            {
                sAlias = Device.saAlias.Property[this.sName].ToString();

            }
            else
            {
                // With no whole-name alias, the name is split on underscores and each part gets
                // its own caption. For example, BI_MAP3 gives the parts BI and MAP3.
                sWords = this.sName.Split("_");
                // Count() here is the LINQ extension over the array. A name with no underscore
                // gives a single part and falls through to whole-name title-casing below.
                if (sWords.Count() > 1)
                {
                    // Each part uses its own alias if the table has one, otherwise its title-cased
                    // form. With no aliases, BI_MAP3 traces as Bi, then Bi Map3.
                    foreach (string word in sWords)
                    {
                        // Whether a space separator is needed depends on what has been accumulated
                        // so far, not on the loop position, so this branch never starts the
                        // caption with a space.
                        if (sAlias?.Length > 0)
                        {
                            // Alias values are used exactly as stored, with no title-casing, while
                            // parts without an alias go through ToTitleCase. For example, with the
                            // part BI aliased to Inputs, BI_MAP3 traces to Inputs Map3.
                            sAlias = sAlias + " " + (Device.saAlias.Property.ContainsKey(word) ? Device.saAlias.Property[word].ToString() : ToTitleCase(word));
                        }
                        else
                        {
                            // The first part, or any part reached while the caption is still
                            // empty, replaces the caption instead of appending to it.
                            sAlias = Device.saAlias.Property.ContainsKey(word) ? Device.saAlias.Property[word].ToString() : ToTitleCase(word);
                        }
                    }
                }
                else
                {
                    // A single-word name is title-cased as a whole, so STATUS becomes Status. The
                    // alias lookup for that word already failed at the whole-name check, so it is
                    // not tried again.
                    sAlias = ToTitleCase(this.sName);
                }
            }
            // Both attributes are set before any list work starts. They are therefore present even
            // when building the lists or params later throws and the catch swallows the exception.
            e.SetAttribute("name", this.sName);
            e.SetAttribute("Caption", sAlias);

            // From here on these locals hold per-param values. Each loop iteration assigns all
            // three before writing them.
            sName = "";
            sAlias = "";
            sCaption = "";
            sKey = "";

            // itemCount receives the global starting index from SetupDataListWithIndex. It then
            // walks the label list in step with bsFlags, so it serves both as list position and as
            // source of the Key.
            int itemCount = 0;
            try
            {

                // Gets the label list and starting offset for this map in one call. For a name
                // that matches no case, the list is empty and the offset is zero, so the loop
                // below writes nothing.
                List<ISettingObject> lstSetting = SetupDataListWithIndex(out itemCount);
                // Flags are consumed in order. Each is paired with the label entry at the current
                // itemCount, regardless of the flag's value.
                foreach (int v in this.bsFlags)
                {
                    // Once itemCount reaches the end of the list, this test fails for every
                    // remaining flag, because itemCount stops advancing, so trailing flags are
                    // dropped without notice. For example, with the 62-entry base AI list, AI_MAP1
                    // starts at 32, and a 32-flag map produces only 30 params, with Keys 33 to 62.
                    if (lstSetting.Count() > itemCount)
                    {
                        // Trim removes leading and trailing spaces that some entries carry, such
                        // as the caption Main Va SH Magnitude #1 or the BI name 50 LS Summation 4
                        // Pickup. Name and Caption attributes therefore never end in whitespace.
                        sName = lstSetting[itemCount].GetName().Trim();
                        sCaption = lstSetting[itemCount].GetCaption().Trim();
                        // The increment comes before the key is formed, so Key is one-based and
                        // global. BI_MAP2 starts at entry 64, its first param gets Key 65, and a
                        // 32-flag map ends at Key 96.
                        itemCount++;
                        sKey = $"{itemCount}";
                        // Each flag gets a new param element. It is created through the owner
                        // document and appended to e at the end of the iteration.
                        XmlElement tElement = owner.CreateElement("param");
                        tElement.SetAttribute("Key", sKey);
                        tElement.SetAttribute("Name", sName);
                        tElement.SetAttribute("Caption", sCaption);
                        // flagInvaild overrides every flag value for the whole map. All params of
                        // this map then read Invalid while Key, Name and Caption are still filled
                        // normally.
                        if (this.flagInvaild)
                        {
                            tElement.SetAttribute("Value", "Invalid");
                        }
                        else
                        {
                            // Only 1 reads as Active. Any other stored integer, not just 0,
                            // becomes InActive.
                            tElement.SetAttribute("Value", v == 1 ? "Active" : "InActive");
                        }
                        e.AppendChild(tElement);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while building the lists or the params is written to the
                // console and not rethrown. Params appended before the failure stay on e, so the
                // caller can receive a partial list with no error signal.
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Maps the map name to one of the three label lists and to the index of its first entry,
        /// which is 32 times the number after MAP. The out value is a zero-based global index, not
        /// an item count. Names are matched exactly, so bi_map0 or BI_MAP17 match no case.
        /// </summary>
        private List<ISettingObject> SetupDataListWithIndex(out int i)
        {
            List<ISettingObject> lstSetting = new List<ISettingObject>();
            // All three lists are built on every call, each from the current Device state, before
            // the switch picks one. The other two are discarded.
            List<ISettingObject> dataListBI = FillDataListBI();
            List<ISettingObject> dataListBO = FillDataListBO();
            List<ISettingObject> dataListAI = FillDataListAI();

            // Zero is the result for MAP0 names and for any name that matches no case. Since i is
            // zero when each case runs, the += in the cases amounts to a plain assignment.
            i = 0;
            // Each case sets one list and one offset in steps of 32. The BI family runs MAP0 to
            // MAP16, the BO family MAP0 to MAP4, and the AI family MAP0 to MAP13.
            switch (this.sName)
            {
                // BI_MAP0 covers BI entries 0 to 31: External Inputs 1 to 9 first, followed by the
                // virtual inputs and whatever entries come after them.
                case "BI_MAP0":
                    lstSetting = dataListBI;
                    i = 0;
                    break;
                // BI_MAP1 gives offset 32, so its flag 0 is labelled with BI entry 32 and written
                // with Key 33.
                case "BI_MAP1":
                    lstSetting = dataListBI;
                    i += 32;
                    break;
                case "BI_MAP2":
                    lstSetting = dataListBI;
                    i += 64;
                    break;
                case "BI_MAP3":
                    lstSetting = dataListBI;
                    i += 96;
                    break;
                case "BI_MAP4":
                    lstSetting = dataListBI;
                    i += 128;
                    break;
                case "BI_MAP5":
                    lstSetting = dataListBI;
                    i += 160;
                    break;
                case "BI_MAP6":
                    lstSetting = dataListBI;
                    i += 192;
                    break;
                case "BI_MAP7":
                    lstSetting = dataListBI;
                    i += 224;
                    break;
                // Offset 256 is 8 × 32. A BI list with 256 entries or fewer leaves this map
                // without params.
                case "BI_MAP8":
                    lstSetting = dataListBI;
                    i += 256;
                    break;
                case "BI_MAP9":
                    lstSetting = dataListBI;
                    i += 288;
                    break;
                case "BI_MAP10":
                    lstSetting = dataListBI;
                    i += 320;
                    break;
                case "BI_MAP11":
                    lstSetting = dataListBI;
                    i += 352;
                    break;
                case "BI_MAP12":
                    lstSetting = dataListBI;
                    i += 384;
                    break;
                case "BI_MAP13":
                    lstSetting = dataListBI;
                    i += 416;
                    break;
                case "BI_MAP14":
                    lstSetting = dataListBI;
                    i += 448;
                    break;
                case "BI_MAP15":
                    lstSetting = dataListBI;
                    i += 480;
                    break;
                // 512 is the highest BI offset, so BI entries at index 544 and above fall past the
                // last map and never receive a flag. With the 402 or 403 block, the BI list has
                // 475 entries plus the virtual-input and ProLogic counts.
                case "BI_MAP16":
                    lstSetting = dataListBI;
                    i += 512;
                    break;
                // BO_MAP0 starts at Output Contact 1. The five BO maps together span indexes 0 to
                // 159, while the BO list holds 21 contacts plus the virtual-input count.
                case "BO_MAP0":
                    lstSetting = dataListBO;
                    i = 0;
                    break;
                case "BO_MAP1":
                    lstSetting = dataListBO;
                    i += 32;
                    break;
                case "BO_MAP2":
                    lstSetting = dataListBO;
                    i += 64;
                    break;
                case "BO_MAP3":
                    lstSetting = dataListBO;
                    i += 96;
                    break;
                // Offset 128. BO entries from 128 on exist only with at least 108 virtual inputs,
                // since the BO list length is 21 plus that count.
                case "BO_MAP4":
                    lstSetting = dataListBO;
                    i += 128;
                    break;
                // AI_MAP0 covers AI entries 0 to 31, from MAIN_VA_M through AUX_VA_A, all of them
                // in the base block that every file version gets.
                case "AI_MAP0":
                    lstSetting = dataListAI;
                    i = 0;
                    break;
                case "AI_MAP1":
                    lstSetting = dataListAI;
                    i += 32;
                    break;
                // Offset 64 lands on MV_A_SH_MAG_1, already inside the extension block. Without
                // FileVersion 402 or 403, the AI list has only 62 entries, and AI_MAP2 through
                // AI_MAP13 write no params.
                case "AI_MAP2":
                    lstSetting = dataListAI;
                    i += 64;
                    break;
                case "AI_MAP3":
                    lstSetting = dataListAI;
                    i += 96;
                    break;
                case "AI_MAP4":
                    lstSetting = dataListAI;
                    i += 128;
                    break;
                case "AI_MAP5":
                    lstSetting = dataListAI;
                    i += 160;
                    break;
                case "AI_MAP6":
                    lstSetting = dataListAI;
                    i += 192;
                    break;
                case "AI_MAP7":
                    lstSetting = dataListAI;
                    i += 224;
                    break;
                case "AI_MAP8":
                    lstSetting = dataListAI;
                    i += 256;
                    break;
                case "AI_MAP9":
                    lstSetting = dataListAI;
                    i += 288;
                    break;
                case "AI_MAP10":
                    lstSetting = dataListAI;
                    i += 320;
                    break;
                case "AI_MAP11":
                    lstSetting = dataListAI;
                    i += 352;
                    break;
                case "AI_MAP12":
                    lstSetting = dataListAI;
                    i += 384;
                    break;
                // Offset 416 reaches the last eight AI entries, POWER_2_QB to POWER_2_PFC. With
                // the extension block the AI list has 424 entries, so a 32-flag AI_MAP13 yields 8
                // params, with Keys 417 to 424.
                case "AI_MAP13":
                    lstSetting = dataListAI;
                    i += 416;
                    break;
            }

            // A name that matches no case arrives here with the empty list created at the top, so
            // FormatXml writes only the map attributes.
            return lstSetting;

        }


        #endregion

        #region PRIVATE METHODs
        /// <summary>
        /// Builds the AI label list: 62 base entries always, plus 362 more when Device.FileVersion
        /// is exactly 402 or 403, giving 424 in total. The extra block is appended after the base,
        /// so base indexes are the same for every version. Each entry pairs an upper-case
        /// identifier with a readable label, and the list depends only on FileVersion, not on any
        /// Device count.
        /// </summary>
        private static List<ISettingObject> FillDataListAI()
        {
            List<ISettingObject> dataList = new List<ISettingObject>();
            // Indexes 0 to 5 hold magnitude and angle for the three main voltages. Every quantity
            // in the base block takes two consecutive slots, magnitude first, then angle.
            dataList.Add(new SettingObject("MAIN_VA_M", "Main Va Magnitude"));
            dataList.Add(new SettingObject("MAIN_VA_A", "Main Va Angle"));
            dataList.Add(new SettingObject("MAIN_VB_M", "Main Vb Magnitude"));
            dataList.Add(new SettingObject("MAIN_VB_A", "Main Vb Angle"));
            dataList.Add(new SettingObject("MAIN_VC_M", "Main Vc Magnitude"));
            dataList.Add(new SettingObject("MAIN_VC_A", "Main Vc Angle"));
            // Indexes 6 to 29 hold four current inputs × three phases × magnitude and angle. For
            // example, I2A_M lands at 12 and I4C_A at 29.
            dataList.Add(new SettingObject("I1A_M", "I1a Magnitude"));
            dataList.Add(new SettingObject("I1A_A", "I1a Angle"));
            dataList.Add(new SettingObject("I1B_M", "I1b Magnitude"));
            dataList.Add(new SettingObject("I1B_A", "I1b Angle"));
            dataList.Add(new SettingObject("I1C_M", "I1c Magnitude"));
            dataList.Add(new SettingObject("I1C_A", "I1c Angle"));
            dataList.Add(new SettingObject("I2A_M", "I2a Magnitude"));
            dataList.Add(new SettingObject("I2A_A", "I2a Angle"));
            dataList.Add(new SettingObject("I2B_M", "I2b Magnitude"));
            dataList.Add(new SettingObject("I2B_A", "I2b Angle"));
            dataList.Add(new SettingObject("I2C_M", "I2c Magnitude"));
            dataList.Add(new SettingObject("I2C_A", "I2c Angle"));
            dataList.Add(new SettingObject("I3A_M", "I3a Magnitude"));
            dataList.Add(new SettingObject("I3A_A", "I3a Angle"));
            dataList.Add(new SettingObject("I3B_M", "I3b Magnitude"));
            dataList.Add(new SettingObject("I3B_A", "I3b Angle"));
            dataList.Add(new SettingObject("I3C_M", "I3c Magnitude"));
            dataList.Add(new SettingObject("I3C_A", "I3c Angle"));
            dataList.Add(new SettingObject("I4A_M", "I4a Magnitude"));
            dataList.Add(new SettingObject("I4A_A", "I4a Angle"));
            dataList.Add(new SettingObject("I4B_M", "I4b Magnitude"));
            dataList.Add(new SettingObject("I4B_A", "I4b Angle"));
            dataList.Add(new SettingObject("I4C_M", "I4c Magnitude"));
            dataList.Add(new SettingObject("I4C_A", "I4c Angle"));
            // Indexes 30 to 35 hold the auxiliary voltages. AUX_VB_M, at 32, is flag 0 of AI_MAP1
            // with Key 33.
            dataList.Add(new SettingObject("AUX_VA_M", "Aux. Va Magnitude"));
            dataList.Add(new SettingObject("AUX_VA_A", "Aux. Va Angle"));
            dataList.Add(new SettingObject("AUX_VB_M", "Aux. Vb Magnitude"));
            dataList.Add(new SettingObject("AUX_VB_A", "Aux. Vb Angle"));
            dataList.Add(new SettingObject("AUX_VC_M", "Aux. Vc Magnitude"));
            dataList.Add(new SettingObject("AUX_VC_A", "Aux. Vc Angle"));
            // Indexes 36 to 59 hold the four summation groups: three phases each, magnitude then
            // angle.
            dataList.Add(new SettingObject("SUM_I1A_M", "Summation 1a Magnitude"));
            dataList.Add(new SettingObject("SUM_I1A_A", "Summation 1a Angle"));
            dataList.Add(new SettingObject("SUM_I1B_M", "Summation 1b Magnitude"));
            dataList.Add(new SettingObject("SUM_I1B_A", "Summation 1b Angle"));
            dataList.Add(new SettingObject("SUM_I1C_M", "Summation 1c Magnitude"));
            dataList.Add(new SettingObject("SUM_I1C_A", "Summation 1c Angle"));
            dataList.Add(new SettingObject("SUM_I2A_M", "Summation 2a Magnitude"));
            dataList.Add(new SettingObject("SUM_I2A_A", "Summation 2a Angle"));
            dataList.Add(new SettingObject("SUM_I2B_M", "Summation 2b Magnitude"));
            dataList.Add(new SettingObject("SUM_I2B_A", "Summation 2b Angle"));
            dataList.Add(new SettingObject("SUM_I2C_M", "Summation 2c Magnitude"));
            dataList.Add(new SettingObject("SUM_I2C_A", "Summation 2c Angle"));
            dataList.Add(new SettingObject("SUM_I3A_M", "Summation 3a Magnitude"));
            dataList.Add(new SettingObject("SUM_I3A_A", "Summation 3a Angle"));
            dataList.Add(new SettingObject("SUM_I3B_M", "Summation 3b Magnitude"));
            dataList.Add(new SettingObject("SUM_I3B_A", "Summation 3b Angle"));
            dataList.Add(new SettingObject("SUM_I3C_M", "Summation 3c Magnitude"));
            dataList.Add(new SettingObject("SUM_I3C_A", "Summation 3c Angle"));
            dataList.Add(new SettingObject("SUM_I4A_M", "Summation 4a Magnitude"));
            dataList.Add(new SettingObject("SUM_I4A_A", "Summation 4a Angle"));
            dataList.Add(new SettingObject("SUM_I4B_M", "Summation 4b Magnitude"));
            dataList.Add(new SettingObject("SUM_I4B_A", "Summation 4b Angle"));
            dataList.Add(new SettingObject("SUM_I4C_M", "Summation 4c Magnitude"));
            dataList.Add(new SettingObject("SUM_I4C_A", "Summation 4c Angle"));
            // Index 60. In a 32-flag AI_MAP1 it is flag 28, with Key 61.
            dataList.Add(new SettingObject("MAIN_VOLTAGE_FREQ", "Main Voltage Frequency"));
            // Index 61 ends the base block. Without the extensions, this is the last param AI_MAP1
            // can write, with Key 62.
            dataList.Add(new SettingObject("ACTIVE_SG", "Active Setting Group Number (8 to disable)"));
            // Plain string equality: only the exact strings 402 and 403 add the extension block.
            // Any other value, including 401 or null, skips it.
            if (Device.FileVersion == "402" || Device.FileVersion == "403")
            {
                // Index 62 begins 30 groups of 11 entries each: a TSHD value followed by five
                // frequency-and-magnitude pairs, 330 entries in all. The group order is main
                // voltages, auxiliary voltages, currents I1 to I4, then summations 1 to 4. Group g
                // starts at 62 + 11 × g, so MV_B_TSHD, group 1, sits at 73.
                dataList.Add(new SettingObject("MV_A_TSHD", "Main Va TSHD"));
                dataList.Add(new SettingObject("MV_A_SH_FREQ_1", "Main Va SH Frequency #1"));
                dataList.Add(new SettingObject("MV_A_SH_MAG_1", "Main Va SH Magnitude #1 "));
                dataList.Add(new SettingObject("MV_A_SH_FREQ_2", "Main Va SH Frequency #2"));
                dataList.Add(new SettingObject("MV_A_SH_MAG_2", "Main Va SH Magnitude #2"));
                dataList.Add(new SettingObject("MV_A_SH_FREQ_3", "Main Va SH Frequency #3"));
                dataList.Add(new SettingObject("MV_A_SH_MAG_3", "Main Va SH Magnitude #3"));
                dataList.Add(new SettingObject("MV_A_SH_FREQ_4", "Main Va SH Frequency #4"));
                dataList.Add(new SettingObject("MV_A_SH_MAG_4", "Main Va SH Magnitude #4"));
                dataList.Add(new SettingObject("MV_A_SH_FREQ_5", "Main Va SH Frequency #5"));
                dataList.Add(new SettingObject("MV_A_SH_MAG_5", "Main Va SH Magnitude #5"));
                dataList.Add(new SettingObject("MV_B_TSHD", "Main Vb TSHD"));
                dataList.Add(new SettingObject("MV_B_SH_FREQ_1", "Main Vb SH Frequency #1"));
                dataList.Add(new SettingObject("MV_B_SH_MAG_1", "Main Vb SH Magnitude #1"));
                dataList.Add(new SettingObject("MV_B_SH_FREQ_2", "Main Vb SH Frequency #2"));
                dataList.Add(new SettingObject("MV_B_SH_MAG_2", "Main Vb SH Magnitude #2"));
                dataList.Add(new SettingObject("MV_B_SH_FREQ_3", "Main Vb SH Frequency #3"));
                dataList.Add(new SettingObject("MV_B_SH_MAG_3", "Main Vb SH Magnitude #3"));
                dataList.Add(new SettingObject("MV_B_SH_FREQ_4", "Main Vb SH Frequency #4"));
                dataList.Add(new SettingObject("MV_B_SH_MAG_4", "Main Vb SH Magnitude #4"));
                dataList.Add(new SettingObject("MV_B_SH_FREQ_5", "Main Vb SH Frequency #5"));
                dataList.Add(new SettingObject("MV_B_SH_MAG_5", "Main Vb SH Magnitude #5"));
                dataList.Add(new SettingObject("MV_C_TSHD", "Main Vc TSHD"));
                dataList.Add(new SettingObject("MV_C_SH_FREQ_1", "Main Vc SH Frequency #1"));
                dataList.Add(new SettingObject("MV_C_SH_MAG_1", "Main Vc SH Magnitude #1"));
                dataList.Add(new SettingObject("MV_C_SH_FREQ_2", "Main Vc SH Frequency #2"));
                dataList.Add(new SettingObject("MV_C_SH_MAG_2", "Main Vc SH Magnitude #2"));
                dataList.Add(new SettingObject("MV_C_SH_FREQ_3", "Main Ve SH Frequency #3"));
                dataList.Add(new SettingObject("MV_C_SH_MAG_3", "Main Vc SH Magnitude #3"));
                dataList.Add(new SettingObject("MV_C_SH_FREQ_4", "Main Vc SH Frequency #4"));
                dataList.Add(new SettingObject("MV_C_SH_MAG_4", "Main Vc SH Magnitude #4"));
                dataList.Add(new SettingObject("MV_C_SH_FREQ_5", "Main Vc SH Frequency #5"));
                dataList.Add(new SettingObject("MV_C_SH_MAG_5", "Main Vc SH Magnitude #5"));
                // Group 3 starts at 62 + 33 = 95. The auxiliary voltage groups occupy 95 to 127.
                dataList.Add(new SettingObject("AV_A_TSHD", "Aux Va TSHD"));
                dataList.Add(new SettingObject("AV_A_SH_FREQ_1", "Aux Va SH Frequency #1"));
                dataList.Add(new SettingObject("AV_A_SH_MAG_1", "Aux Va SH Magnitude #1"));
                dataList.Add(new SettingObject("AV_A_SH_FREQ_2", "Aux Va SH Frequency #2"));
                dataList.Add(new SettingObject("AV_A_SH_MAG_2", "Aux Va SH Magnitude #2"));
                dataList.Add(new SettingObject("AV_A_SH_FREQ_3", "Aux Va SH Frequency #3"));
                dataList.Add(new SettingObject("AV_A_SH_MAG_3", "Aux Va SH Magnitude #3"));
                dataList.Add(new SettingObject("AV_A_SH_FREQ_4", "Aux Va SH Frequency #4"));
                dataList.Add(new SettingObject("AV_A_SH_MAG_4", "Aux Va SH Magnitude #4"));
                dataList.Add(new SettingObject("AV_A_SH_FREQ_5", "Aux Va SH Frequency #5"));
                dataList.Add(new SettingObject("AV_A_SH_MAG_5", "Aux Va SH Magnitude #5"));
                dataList.Add(new SettingObject("AV_B_TSHD", "Aux Vb TSHD"));
                dataList.Add(new SettingObject("AV_B_SH_FREQ_1", "Aux Vb SH Frequency #1"));
                dataList.Add(new SettingObject("AV_B_SH_MAG_1", "Aux Vb SH Magnitude #1"));
                dataList.Add(new SettingObject("AV_B_SH_FREQ_2", "Aux Vb SH Frequency #2"));
                dataList.Add(new SettingObject("AV_B_SH_MAG_2", "Aux Vb SH Magnitude #2"));
                dataList.Add(new SettingObject("AV_B_SH_FREQ_3", "Aux Vb SH Frequency #3"));
                dataList.Add(new SettingObject("AV_B_SH_MAG_3", "Aux Vb SH Magnitude #3"));
                dataList.Add(new SettingObject("AV_B_SH_FREQ_4", "Aux Vb SH Frequency #4"));
                dataList.Add(new SettingObject("AV_B_SH_MAG_4", "Aux Vb SH Magnitude #4"));
                dataList.Add(new SettingObject("AV_B_SH_FREQ_5", "Aux Vb SH Frequency #5"));
                dataList.Add(new SettingObject("AV_B_SH_MAG_5", "Aux Vb SH Magnitude #5"));
                dataList.Add(new SettingObject("AV_C_TSHD", "Aux Vc TSHD"));
                dataList.Add(new SettingObject("AV_C_SH_FREQ_1", "Aux Vc SH Frequency #1"));
                dataList.Add(new SettingObject("AV_C_SH_MAG_1", "Aux Vc SH Magnitude #1"));
                dataList.Add(new SettingObject("AV_C_SH_FREQ_2", "Aux Vc SH Frequency #2"));
                dataList.Add(new SettingObject("AV_C_SH_MAG_2", "Aux Vc SH Magnitude #2"));
                dataList.Add(new SettingObject("AV_C_SH_FREQ_3", "Aux Vc SH Frequency #3"));
                dataList.Add(new SettingObject("AV_C_SH_MAG_3", "Aux Vc SH Magnitude #3"));
                dataList.Add(new SettingObject("AV_C_SH_FREQ_4", "Aux Vc SH Frequency #4"));
                dataList.Add(new SettingObject("AV_C_SH_MAG_4", "Aux Vc SH Magnitude #4"));
                dataList.Add(new SettingObject("AV_C_SH_FREQ_5", "Aux Vc SH Frequency #5"));
                dataList.Add(new SettingObject("AV_C_SH_MAG_5", "Aux Vc SH Magnitude #5"));
                // Index 128 is exactly 4 × 32, so I1_A_TSHD is flag 0 of AI_MAP4, with Key 129.
                // The twelve current groups run from 128 to 259.
                dataList.Add(new SettingObject("I1_A_TSHD", "I1a TSHD"));
                dataList.Add(new SettingObject("I1_A_SH_FREQ_1", "I1a SH Frequency #1"));
                dataList.Add(new SettingObject("I1_A_SH_MAG_1", "I1a SH Magnitude #1"));
                dataList.Add(new SettingObject("I1_A_SH_FREQ_2", "I1a SH Frequency #2"));
                dataList.Add(new SettingObject("I1_A_SH_MAG_2", "I1a SH Magnitude #2 "));
                dataList.Add(new SettingObject("I1_A_SH_FREQ_3", "I1a SH Frequency #3"));
                dataList.Add(new SettingObject("I1_A_SH_MAG_3", "I1a SH Magnitude #3"));
                dataList.Add(new SettingObject("I1_A_SH_FREQ_4", "I1a SH Frequency #4"));
                dataList.Add(new SettingObject("I1_A_SH_MAG_4", "I1a SH Magnitude #4"));
                dataList.Add(new SettingObject("I1_A_SH_FREQ_5", "I1a SH Frequency #5"));
                dataList.Add(new SettingObject("I1_A_SH_MAG_5", "I1a SH Magnitude #5"));
                dataList.Add(new SettingObject("I1_B_TSHD", "I1b TSHD"));
                dataList.Add(new SettingObject("I1_B_SH_FREQ_1", "I1b SH Frequency #1"));
                dataList.Add(new SettingObject("I1_B_SH_MAG_1", "I1b SH Magnitude #1"));
                dataList.Add(new SettingObject("I1_B_SH_FREQ_2", "I1b SH Frequency #2"));
                dataList.Add(new SettingObject("I1_B_SH_MAG_2", "I1b SH Magnitude #2"));
                dataList.Add(new SettingObject("I1_B_SH_FREQ_3", "I1b SH Frequency #3"));
                dataList.Add(new SettingObject("I1_B_SH_MAG_3", "I1b SH Magnitude #3"));
                dataList.Add(new SettingObject("I1_B_SH_FREQ_4", "I1b SH Frequency #4"));
                dataList.Add(new SettingObject("I1_B_SH_MAG_4", "I1b SH Magnitude #4"));
                dataList.Add(new SettingObject("I1_B_SH_FREQ_5", "I1b SH Frequency #5"));
                dataList.Add(new SettingObject("I1_B_SH_MAG_5", "I1b SH Magnitude #5"));
                dataList.Add(new SettingObject("I1_C_TSHD", "I1c TSHD"));
                dataList.Add(new SettingObject("I1_C_SH_FREQ_1", "I1c SH Frequency #1"));
                dataList.Add(new SettingObject("I1_C_SH_MAG_1", "I1c SH Magnitude #1"));
                dataList.Add(new SettingObject("I1_C_SH_FREQ_2", "I1c SH Frequency #2"));
                dataList.Add(new SettingObject("I1_C_SH_MAG_2", "I1c SH Magnitude #2"));
                dataList.Add(new SettingObject("I1_C_SH_FREQ_3", "I1c SH Frequency #3"));
                dataList.Add(new SettingObject("I1_C_SH_MAG_3", "I1c SH Magnitude #3"));
                dataList.Add(new SettingObject("I1_C_SH_FREQ_4", "I1c SH Frequency #4"));
                dataList.Add(new SettingObject("I1_C_SH_MAG_4", "I1c SH Magnitude #4"));
                dataList.Add(new SettingObject("I1_C_SH_FREQ_5", "I1c SH Frequency #5"));
                dataList.Add(new SettingObject("I1_C_SH_MAG_5", "I1c SH Magnitude #5"));
                // I2_A_TSHD is at 161, which is flag 1 of AI_MAP5, with Key 162.
                dataList.Add(new SettingObject("I2_A_TSHD", "12a TSHD"));
                dataList.Add(new SettingObject("I2_A_SH_FREQ_1", "12a SH Frequency #1"));
                dataList.Add(new SettingObject("I2_A_SH_MAG_1", "12a SH Magnitude #1"));
                dataList.Add(new SettingObject("I2_A_SH_FREQ_2", "12a SH Frequency #2"));
                dataList.Add(new SettingObject("I2_A_SH_MAG_2", "12a SH Magnitude #2"));
                dataList.Add(new SettingObject("I2_A_SH_FREQ_3", "12a SH Frequency #3 "));
                dataList.Add(new SettingObject("I2_A_SH_MAG_3", "12a SH Magnitude #3"));
                dataList.Add(new SettingObject("I2_A_SH_FREQ_4", "12a SH Frequency #4"));
                dataList.Add(new SettingObject("I2_A_SH_MAG_4", "12a SH Magnitude #4"));
                dataList.Add(new SettingObject("I2_A_SH_FREQ_5", "12a SH Frequency #5"));
                dataList.Add(new SettingObject("I2_A_SH_MAG_5", "12a SH Magnitude #5"));
                dataList.Add(new SettingObject("I2_B_TSHD", "I2b TSHD"));
                dataList.Add(new SettingObject("I2_B_SH_FREQ_1", "I2b SH Frequency #1"));
                dataList.Add(new SettingObject("I2_B_SH_MAG_1", "I2b SH Magnitude #1"));
                dataList.Add(new SettingObject("I2_B_SH_FREQ_2", "I2b SH Frequency #2"));
                dataList.Add(new SettingObject("I2_B_SH_MAG_2", "I2b SH Magnitude #2"));
                dataList.Add(new SettingObject("I2_B_SH_FREQ_3", "I2b SH Frequency #3"));
                dataList.Add(new SettingObject("I2_B_SH_MAG_3", "I2b SH Magnitude #3"));
                dataList.Add(new SettingObject("I2_B_SH_FREQ_4", "I2b SH Frequency #4"));
                dataList.Add(new SettingObject("I2_B_SH_MAG_4", "I2b SH Magnitude #4"));
                dataList.Add(new SettingObject("I2_B_SH_FREQ_5", "I2b SH Frequency #5"));
                dataList.Add(new SettingObject("I2_B_SH_MAG_5", "I2b SH Magnitude #5"));
                dataList.Add(new SettingObject("I2_C_TSHD", "I2c TSHD"));
                dataList.Add(new SettingObject("I2_C_SH_FREQ_1", "I2c SH Frequency #1"));
                dataList.Add(new SettingObject("I2_C_SH_MAG_1", "I2c SH Magnitude #1"));
                dataList.Add(new SettingObject("I2_C_SH_FREQ_2", "I2c SH Frequency #2"));
                dataList.Add(new SettingObject("I2_C_SH_MAG_2", "I2c SH Magnitude #2"));
                dataList.Add(new SettingObject("I2_C_SH_FREQ_3", "I2c SH Frequency #3"));
                dataList.Add(new SettingObject("I2_C_SH_MAG_3", "I2c SH Magnitude #3"));
                dataList.Add(new SettingObject("I2_C_SH_FREQ_4", "I2c SH Frequency #4"));
                dataList.Add(new SettingObject("I2_C_SH_MAG_4", "I2c SH Magnitude #4"));
                dataList.Add(new SettingObject("I2_C_SH_FREQ_5", "I2c SH Frequency #5"));
                dataList.Add(new SettingObject("I2_C_SH_MAG_5", "I2c SH Magnitude #5"));
                // I3_A_TSHD is at 194, which is flag 2 of AI_MAP6, with Key 195. Because each
                // group is 11 entries long, group starts drift across the 32-slot map boundaries.
                dataList.Add(new SettingObject("I3_A_TSHD", "I3a TSHD"));
                dataList.Add(new SettingObject("I3_A_SH_FREQ_1", "I3a SH Frequency #1"));
                dataList.Add(new SettingObject("I3_A_SH_MAG_1", "I3a SH Magnitude #1"));
                dataList.Add(new SettingObject("I3_A_SH_FREQ_2", "I3a SH Frequency #2"));
                dataList.Add(new SettingObject("I3_A_SH_MAG_2", "I3a SH Magnitude #2"));
                dataList.Add(new SettingObject("I3_A_SH_FREQ_3", "I3a SH Frequency #3"));
                dataList.Add(new SettingObject("I3_A_SH_MAG_3", "I3a SH Magnitude #3"));
                dataList.Add(new SettingObject("I3_A_SH_FREQ_4", "I3a SH Frequency #4"));
                dataList.Add(new SettingObject("I3_A_SH_MAG_4", "I3a SH Magnitude #4"));
                dataList.Add(new SettingObject("I3_A_SH_FREQ_5", "I3a SH Frequency #5"));
                dataList.Add(new SettingObject("I3_A_SH_MAG_5", "I3a SH Magnitude #5"));
                dataList.Add(new SettingObject("I3_B_TSHD", "I3b TSHD"));
                dataList.Add(new SettingObject("I3_B_SH_FREQ_1", "I3b SH Frequency #1"));
                dataList.Add(new SettingObject("I3_B_SH_MAG_1", "I3b SH Magnitude #1"));
                dataList.Add(new SettingObject("I3_B_SH_FREQ_2", "I3b SH Frequency #2"));
                dataList.Add(new SettingObject("I3_B_SH_MAG_2", "I3b SH Magnitude #2"));
                dataList.Add(new SettingObject("I3_B_SH_FREQ_3", "I3b SH Frequency #3"));
                dataList.Add(new SettingObject("I3_B_SH_MAG_3", "I3b SH Magnitude #3"));
                dataList.Add(new SettingObject("I3_B_SH_FREQ_4", "I3b SH Frequency #4"));
                dataList.Add(new SettingObject("I3_B_SH_MAG_4", "I3b SH Magnitude #4"));
                dataList.Add(new SettingObject("I3_B_SH_FREQ_5", "I3b SH Frequency #5"));
                dataList.Add(new SettingObject("I3_B_SH_MAG_5", "I3b SH Magnitude #5"));
                dataList.Add(new SettingObject("I3_C_TSHD", "I3c TSHD"));
                dataList.Add(new SettingObject("I3_C_SH_FREQ_1", "I3c SH Frequency #1"));
                dataList.Add(new SettingObject("I3_C_SH_MAG_1", "I3c SH Magnitude #1"));
                dataList.Add(new SettingObject("I3_C_SH_FREQ_2", "I3c SH Frequency #2"));
                dataList.Add(new SettingObject("I3_C_SH_MAG_2", "I3c SH Magnitude #2"));
                dataList.Add(new SettingObject("I3_C_SH_FREQ_3", "I3c SH Frequency #3"));
                dataList.Add(new SettingObject("I3_C_SH_MAG_3", "I3c SH Magnitude #3"));
                dataList.Add(new SettingObject("I3_C_SH_FREQ_4", "I3c SH Frequency #4"));
                dataList.Add(new SettingObject("I3_C_SH_MAG_4", "I3c SH Magnitude #4"));
                dataList.Add(new SettingObject("I3_C_SH_FREQ_5", "I3c SH Frequency #5"));
                dataList.Add(new SettingObject("I3_C_SH_MAG_5", "I3c SH Magnitude #5"));
                // I4_A_TSHD is at 227, which is flag 3 of AI_MAP7, with Key 228. The I4 groups end
                // at 259.
                dataList.Add(new SettingObject("I4_A_TSHD", "I4a TSHD"));
                dataList.Add(new SettingObject("I4_A_SH_FREQ_1", "I4a SH Frequency #1"));
                dataList.Add(new SettingObject("I4_A_SH_MAG_1", "I4a SH Magnitude #1"));
                dataList.Add(new SettingObject("I4_A_SH_FREQ_2", "I4a SH Frequency #2"));
                dataList.Add(new SettingObject("I4_A_SH_MAG_2", "I4a SH Magnitude #2"));
                dataList.Add(new SettingObject("I4_A_SH_FREQ_3", "I4a SH Frequency #3"));
                dataList.Add(new SettingObject("I4_A_SH_MAG_3", "I4a SH Magnitude #3"));
                dataList.Add(new SettingObject("I4_A_SH_FREQ_4", "I4a SH Frequency #4 "));
                dataList.Add(new SettingObject("I4_A_SH_MAG_4", "I4a SH Magnitude #4"));
                dataList.Add(new SettingObject("I4_A_SH_FREQ_5", "I4a SH Frequency #5"));
                dataList.Add(new SettingObject("I4_A_SH_MAG_5", "I4a SH Magnitude #5"));
                dataList.Add(new SettingObject("I4_B_TSHD", "I4b TSHD"));
                dataList.Add(new SettingObject("I4_B_SH_FREQ_1", "I4b SH Frequency #1"));
                dataList.Add(new SettingObject("I4_B_SH_MAG_1", "I4b SH Magnitude #1"));
                dataList.Add(new SettingObject("I4_B_SH_FREQ_2", "I4b SH Frequency #2"));
                dataList.Add(new SettingObject("I4_B_SH_MAG_2", "I4b SH Magnitude #2"));
                dataList.Add(new SettingObject("I4_B_SH_FREQ_3", "I4b SH Frequency #3"));
                dataList.Add(new SettingObject("I4_B_SH_MAG_3", "I4b SH Magnitude #3"));
                dataList.Add(new SettingObject("I4_B_SH_FREQ_4", "I4b SH Frequency #4"));
                dataList.Add(new SettingObject("I4_B_SH_MAG_4", "I4b SH Magnitude #4"));
                dataList.Add(new SettingObject("I4_B_SH_FREQ_5", "I4b SH Frequency #5"));
                dataList.Add(new SettingObject("I4_B_SH_MAG_5", "I4b SH Magnitude #5"));
                dataList.Add(new SettingObject("I4_C_TSHD", "I4c TSHD"));
                dataList.Add(new SettingObject("I4_C_SH_FREQ_1", "I4c SH Frequency #1"));
                dataList.Add(new SettingObject("I4_C_SH_MAG_1", "I4c SH Magnitude #1"));
                dataList.Add(new SettingObject("I4_C_SH_FREQ_2", "I4c SH Frequency #2"));
                dataList.Add(new SettingObject("I4_C_SH_MAG_2", "I4c SH Magnitude #2"));
                dataList.Add(new SettingObject("I4_C_SH_FREQ_3", "I4c SH Frequency #3"));
                dataList.Add(new SettingObject("I4_C_SH_MAG_3", "I4c SH Magnitude #3"));
                dataList.Add(new SettingObject("I4_C_SH_FREQ_4", "I4c SH Frequency #4"));
                dataList.Add(new SettingObject("I4_C_SH_MAG_4", "I4c SH Magnitude #4"));
                dataList.Add(new SettingObject("I4_C_SH_FREQ_5", "I4c SH Frequency #5"));
                dataList.Add(new SettingObject("I4_C_SH_MAG_5", "I4c SH Magnitude #5"));
                // The summation groups start at 260 and take 132 entries, ending at 391.
                // SUM1_A_TSHD is flag 4 of AI_MAP8, with Key 261.
                dataList.Add(new SettingObject("SUM1_A_TSHD", "Summation 1a TSHD"));
                dataList.Add(new SettingObject("SUM1_A_SH_FREQ_1", "Summation 1a SH Frequency #1"));
                dataList.Add(new SettingObject("SUM1_A_SH_MAG_1", "Summation 1a SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM1_A_SH_FREQ_2", "Summation 1a SH Frequency #2"));
                dataList.Add(new SettingObject("SUM1_A_SH_MAG_2", "Summation 1a SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM1_A_SH_FREQ_3", "Summation 1a SH Frequency #3"));
                dataList.Add(new SettingObject("SUM1_A_SH_MAG_3", "Summation 1a SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM1_A_SH_FREQ_4", "Summation 1a SH Frequency #4"));
                dataList.Add(new SettingObject("SUM1_A_SH_MAG_4", "Summation 1a SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM1_A_SH_FREQ_5", "Summation 1a SH Frequency #5"));
                dataList.Add(new SettingObject("SUM1_A_SH_MAG_5", "Summation 1a SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM1_B_TSHD", "Summation 1b TSHD"));
                dataList.Add(new SettingObject("SUM1_B_SH_FREQ_1", "Summation 1b SH Frequency #1"));
                dataList.Add(new SettingObject("SUM1_B_SH_MAG_1", "Summation 1b SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM1_B_SH_FREQ_2", "Summation 1b SH Frequency #2"));
                dataList.Add(new SettingObject("SUM1_B_SH_MAG_2", "Summation 1b SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM1_B_SH_FREQ_3", "Summation 1b SH Frequency #3"));
                dataList.Add(new SettingObject("SUM1_B_SH_MAG_3", "Summation 1b SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM1_B_SH_FREQ_4", "Summation 1b SH Frequency #4"));
                dataList.Add(new SettingObject("SUM1_B_SH_MAG_4", "Summation 1b SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM1_B_SH_FREQ_5", "Summation 1b SH Frequency #5"));
                dataList.Add(new SettingObject("SUM1_B_SH_MAG_5", "Summation 1b SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM1_C_TSHD", "Summation 1c TSHD"));
                dataList.Add(new SettingObject("SUM1_C_SH_FREQ_1", "Summation 1c SH Frequency #1"));
                dataList.Add(new SettingObject("SUM1_C_SH_MAG_1", "Summation 1c SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM1_C_SH_FREQ_2", "Summation 1c SH Frequency #2"));
                dataList.Add(new SettingObject("SUM1_C_SH_MAG_2", "Summation 1c SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM1_C_SH_FREQ_3", "Summation 1c SH Frequency #3"));
                dataList.Add(new SettingObject("SUM1_C_SH_MAG_3", "Summation 1c SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM1_C_SH_FREQ_4", "Summation 1c SH Frequency #4"));
                dataList.Add(new SettingObject("SUM1_C_SH_MAG_4", "Summation 1c SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM1_C_SH_FREQ_5", "Summation 1c SH Frequency #5"));
                dataList.Add(new SettingObject("SUM1_C_SH_MAG_5", "Summation 1c SH Magnitude #5"));
                // SUM2_A_TSHD is at 293, which is flag 5 of AI_MAP9, with Key 294.
                dataList.Add(new SettingObject("SUM2_A_TSHD", "Summation 2a TSHD"));
                dataList.Add(new SettingObject("SUM2_A_SH_FREQ_1", "Summation 2a SH Frequency #1"));
                dataList.Add(new SettingObject("SUM2_A_SH_MAG_1", "Summation 2a SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM2_A_SH_FREQ_2", "Summation 2a SH Frequency #2"));
                dataList.Add(new SettingObject("SUM2_A_SH_MAG_2", "Summation 2a SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM2_A_SH_FREQ_3", "Summation 2a SH Frequency #3"));
                dataList.Add(new SettingObject("SUM2_A_SH_MAG_3", "Summation 2a SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM2_A_SH_FREQ_4", "Summation 2a SH Frequency #4"));
                dataList.Add(new SettingObject("SUM2_A_SH_MAG_4", "Summation 2a SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM2_A_SH_FREQ_5", "Summation 2a SH Frequency #5 "));
                dataList.Add(new SettingObject("SUM2_A_SH_MAG_5", "Summation 2a SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM2_B_TSHD", "Summation 2b TSHD"));
                dataList.Add(new SettingObject("SUM2_B_SH_FREQ_1", "Summation 2b SH Frequency #1"));
                dataList.Add(new SettingObject("SUM2_B_SH_MAG_1", "Summation 2b SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM2_B_SH_FREQ_2", "Summation 2b Frequency #2"));
                dataList.Add(new SettingObject("SUM2_B_SH_MAG_2", "Summation 2b SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM2_B_SH_FREQ_3", "Summation 2b SH Frequency #3"));
                dataList.Add(new SettingObject("SUM2_B_SH_MAG_3", "Summation 2b SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM2_B_SH_FREQ_4", "Summation 2b SH Frequency #4"));
                dataList.Add(new SettingObject("SUM2_B_SH_MAG_4", "Summation 2b SH Magnitude"));
                dataList.Add(new SettingObject("SUM2_B_SH_FREQ_5", "Summation 2b SH Frequency #5"));
                dataList.Add(new SettingObject("SUM2_B_SH_MAG_5", "Summation 2b SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM2_C_TSHD", "Summation 2c TSHD"));
                dataList.Add(new SettingObject("SUM2_C_SH_FREQ_1", "Summation 2c SH Frequency #1"));
                dataList.Add(new SettingObject("SUM2_C_SH_MAG_1", "Summation 2c SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM2_C_SH_FREQ_2", "Summation 2c SH Frequency #2"));
                dataList.Add(new SettingObject("SUM2_C_SH_MAG_2", "Summation 2c SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM2_C_SH_FREQ_3", "Summation 2c SH Frequency #3"));
                dataList.Add(new SettingObject("SUM2_C_SH_MAG_3", "Summation 2c SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM2_C_SH_FREQ_4", "Summation 2c SH Frequency #4"));
                dataList.Add(new SettingObject("SUM2_C_SH_MAG_4", "Summation 2c SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM2_C_SH_FREQ_5", "Summation 2c SH Frequency #5"));
                dataList.Add(new SettingObject("SUM2_C_SH_MAG_5", "Summation 2c SH Magnitude #5"));
                // SUM3_A_TSHD is at 326, which is flag 6 of AI_MAP10, with Key 327.
                dataList.Add(new SettingObject("SUM3_A_TSHD", "Summation 3a TSHD"));
                dataList.Add(new SettingObject("SUM3_A_SH_FREQ_1", "Summation 3a SH Frequency #1"));
                dataList.Add(new SettingObject("SUM3_A_SH_MAG_1", "Summation 3a SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM3_A_SH_FREQ_2", "Summation 3a SH Frequency #2"));
                dataList.Add(new SettingObject("SUM3_A_SH_MAG_2", "Summation 3a SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM3_A_SH_FREQ_3", "Summation 3a SH Frequency #3"));
                dataList.Add(new SettingObject("SUM3_A_SH_MAG_3", "Summation 3a SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM3_A_SH_FREQ_4", "Summation 3a SH Frequency #4"));
                dataList.Add(new SettingObject("SUM3_A_SH_MAG_4", "Summation 3a SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM3_A_SH_FREQ_5", "Summation 3a SH Frequency #5"));
                dataList.Add(new SettingObject("SUM3_A_SH_MAG_5", "Summation 3a SH Magnitude #5 "));
                dataList.Add(new SettingObject("SUM3_B_TSHD", "Summation 3b TSHD"));
                dataList.Add(new SettingObject("SUM3_B_SH_FREQ_1", "Summation 3b SH Frequency #1"));
                dataList.Add(new SettingObject("SUM3_B_SH_MAG_1", "Summation 3b SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM3_B_SH_FREQ_2", "Summation 3b SH Frequency #2"));
                dataList.Add(new SettingObject("SUM3_B_SH_MAG_2", "Summation 3b SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM3_B_SH_FREQ_3", "Summation 3b SH Frequency #3"));
                dataList.Add(new SettingObject("SUM3_B_SH_MAG_3", "Summation 3b SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM3_B_SH_FREQ_4", "Summation 3b SH Frequency #4"));
                dataList.Add(new SettingObject("SUM3_B_SH_MAG_4", "Summation 3b SH Magnitude"));
                dataList.Add(new SettingObject("SUM3_B_SH_FREQ_5", "Summation 3b SH Frequency #5"));
                dataList.Add(new SettingObject("SUM3_B_SH_MAG_5", "Summation 3b SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM3_C_TSHD", "Summation 3c TSHD"));
                dataList.Add(new SettingObject("SUM3_C_SH_FREQ_1", "Summation 3c SH Frequency #1"));
                dataList.Add(new SettingObject("SUM3_C_SH_MAG_1", "Summation 3c SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM3_C_SH_FREQ_2", "Summation 3c SH Frequency #2"));
                dataList.Add(new SettingObject("SUM3_C_SH_MAG_2", "Summation 3c SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM3_C_SH_FREQ_3", "Summation 3c SH Frequency #3"));
                dataList.Add(new SettingObject("SUM3_C_SH_MAG_3", "Summation 3c SH Magnitude # 3"));
                dataList.Add(new SettingObject("SUM3_C_SH_FREQ_4", "Summation 3c SH Frequency #4"));
                dataList.Add(new SettingObject("SUM3_C_SH_MAG_4", "Summation 3c SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM3_C_SH_FREQ_5", "Summation 3c SH Frequency #5"));
                dataList.Add(new SettingObject("SUM3_C_SH_MAG_5", "Summation 3c SH Magnitude #5"));
                // SUM4_A_TSHD is at 359, which is flag 7 of AI_MAP11, with Key 360.
                dataList.Add(new SettingObject("SUM4_A_TSHD", "Summation 4a TSHD"));
                dataList.Add(new SettingObject("SUM4_A_SH_FREQ_1", "Summation 4a SH Frequency #1"));
                dataList.Add(new SettingObject("SUM4_A_SH_MAG_1", "Summation 4a SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM4_A_SH_FREQ_2", "Summation 4a SH Frequency #2"));
                dataList.Add(new SettingObject("SUM4_A_SH_MAG_2", "Summation 4a SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM4_A_SH_FREQ_3", "Summation 4a SH Frequency #3"));
                dataList.Add(new SettingObject("SUM4_A_SH_MAG_3", "Summation 4a SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM4_A_SH_FREQ_4", "Summation 4a SH Frequency #4"));
                dataList.Add(new SettingObject("SUM4_A_SH_MAG_4", "Summation 4a SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM4_A_SH_FREQ_5", "Summation 4a SH Frequency #5"));
                dataList.Add(new SettingObject("SUM4_A_SH_MAG_5", "Summation 4a SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM4_B_TSHD", "Summation 4b TSHD "));
                dataList.Add(new SettingObject("SUM4_B_SH_FREQ_1", "Summation 4b SH Frequency #1"));
                dataList.Add(new SettingObject("SUM4_B_SH_MAG_1", "Summation 4b SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM4_B_SH_FREQ_2", "Summation 4b SH Frequency #2"));
                dataList.Add(new SettingObject("SUM4_B_SH_MAG_2", "Summation 4b SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM4_B_SH_FREQ_3", "Summation 4b SH Frequency #3"));
                dataList.Add(new SettingObject("SUM4_B_SH_MAG_3", "Summation 4b SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM4_B_SH_FREQ_4", "Summation 4b SH Frequency #4"));
                dataList.Add(new SettingObject("SUM4_B_SH_MAG_4", "Summation 4b SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM4_B_SH_FREQ_5", "Summation 4b SH Frequency #5"));
                dataList.Add(new SettingObject("SUM4_B_SH_MAG_5", "Summation 4b SH Magnitude #5"));
                dataList.Add(new SettingObject("SUM4_C_TSHD", "Summation 4c TSHD"));
                dataList.Add(new SettingObject("SUM4_C_SH_FREQ_1", "Summation 4c SH Frequency #1"));
                dataList.Add(new SettingObject("SUM4_C_SH_MAG_1", "Summation 4c SH Magnitude #1"));
                dataList.Add(new SettingObject("SUM4_C_SH_FREQ_2", "Summation 4c SH Frequency #2"));
                dataList.Add(new SettingObject("SUM4_C_SH_MAG_2", "Summation 4c SH Magnitude #2"));
                dataList.Add(new SettingObject("SUM4_C_SH_FREQ_3", "Summation 4c SH Frequency #3"));
                dataList.Add(new SettingObject("SUM4_C_SH_MAG_3", "Summation 4c SH Magnitude #3"));
                dataList.Add(new SettingObject("SUM4_C_SH_FREQ_4", "Summation 4c SH Frequency #4"));
                dataList.Add(new SettingObject("SUM4_C_SH_MAG_4", "Summation 4c SH Magnitude #4"));
                dataList.Add(new SettingObject("SUM4_C_SH_FREQ_5", "Summation 4c SH Frequency #5"));
                dataList.Add(new SettingObject("SUM4_C_SH_MAG_5", "Summation 4c SH Magnitude #5"));
                // The power block runs from 392 to 423. It opens with eight totals, P, Q, S and PF
                // for source 1 and then for source 2. POWER_1_P is flag 8 of AI_MAP12, with Key
                // 393.
                dataList.Add(new SettingObject("POWER_1_P", "Power 1: P"));
                dataList.Add(new SettingObject("POWER_1_Q", "Power 1: Q"));
                dataList.Add(new SettingObject("POWER_1_S", "Power 1: S"));
                dataList.Add(new SettingObject("POWER_1_PF", "Power 1: PF"));
                dataList.Add(new SettingObject("POWER_2_P", "Power 2: P"));
                dataList.Add(new SettingObject("POWER_2_Q", "Power 2: Q"));
                dataList.Add(new SettingObject("POWER_2_S", "Power 2: S"));
                dataList.Add(new SettingObject("POWER_2_PF", "Power 2: PF"));
                // Per-phase values follow, ordered A, B, C within each of P, Q, S and PF. Source 1
                // occupies 400 to 411 and source 2 occupies 412 to 423.
                dataList.Add(new SettingObject("POWER_1_PA", "Power 1: Pa"));
                dataList.Add(new SettingObject("POWER_1_PB", "Power 1: Pb"));
                dataList.Add(new SettingObject("POWER_1_PC", "Power 1: Pc"));
                dataList.Add(new SettingObject("POWER_1_QA", "Power 1: Qa"));
                dataList.Add(new SettingObject("POWER_1_QB", "Power 1: Qb "));
                dataList.Add(new SettingObject("POWER_1_QC", "Power 1: Qc"));
                dataList.Add(new SettingObject("POWER_1_SA", "Power 1: Sa"));
                dataList.Add(new SettingObject("POWER_1_SB", "Power 1: Sb"));
                dataList.Add(new SettingObject("POWER_1_SC", "Power 1: Sc"));
                dataList.Add(new SettingObject("POWER_1_PFA", "Power 1: PFa"));
                dataList.Add(new SettingObject("POWER_1_PFB", "Power 1: PFb"));
                dataList.Add(new SettingObject("POWER_1_PFC", "Power 1: PFc"));
                dataList.Add(new SettingObject("POWER_2_PA", "Power 2: Pa"));
                dataList.Add(new SettingObject("POWER_2_PB", "Power 2: Pb"));
                dataList.Add(new SettingObject("POWER_2_PC", "Power 2: Pc"));
                dataList.Add(new SettingObject("POWER_2_QA", "Power 2: Qa"));
                dataList.Add(new SettingObject("POWER_2_QB", "Power 2: Qb"));
                dataList.Add(new SettingObject("POWER_2_QC", "Power 2: Qc"));
                dataList.Add(new SettingObject("POWER_2_SA", "Power 2: Sa"));
                dataList.Add(new SettingObject("POWER_2_SB", "Power 2: Sb"));
                dataList.Add(new SettingObject("POWER_2_SC", "Power 2: Sc"));
                dataList.Add(new SettingObject("POWER_2_PFA", "Power 2: PFa"));
                dataList.Add(new SettingObject("POWER_2_PFB", "Power 2: PFb"));
                // Index 423 is the last AI entry. It is flag 7 of AI_MAP13, the final param Key
                // 424.
                dataList.Add(new SettingObject("POWER_2_PFC", "Power 2: PFc"));
            }
            // A new list is built on every call and nothing is cached, so a change to FileVersion
            // shows up the next time FormatXml runs.
            return dataList;
        }

        /// <summary>
        /// Builds the BO labels: Output Contacts 1 to 14, then one Virtual Input per item in
        /// Device.vVI, then Output Contacts 15 to 21. Because the virtual inputs sit in the middle,
        /// the positions of Contacts 15 to 21 move with the vVI count.
        /// </summary>
        private static List<ISettingObject> FillDataListBO()
        {
            List<ISettingObject> dataList = new List<ISettingObject>();

            // Indexes 0 to 13. Unlike the AI list, the name and the label here are the same text.
            for (int i = 1; i <= 14; i++)
                dataList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));

            // Virtual Inputs start at index 14, and there are Device.vVI.Count of them. With 16,
            // they fill 14 to 29. Only the count is read, not the items.
            for (int i = 1; i <= Device.vVI.Count; i++)
                dataList.Add(new SettingObject("Virtual Input " + i.ToString(), "Virtual Input " + i.ToString()));

            // Contacts 15 to 21 sit at 14 + V to 20 + V for V virtual inputs. With V = 16 that is
            // 30 to 36, so a 32-flag BO_MAP0 covers Contacts 1 to 14, the 16 virtual inputs, and
            // Contacts 15 and 16.
            for (int i = 15; i <= 21; i++)
                dataList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));

            // The length is always 21 plus the vVI count, whatever the file version.
            return dataList;
        }

        /// <summary>
        /// Builds the BI labels: 107 fixed entries plus the vVI and vPLogic counts, and another 368
        /// when FileVersion is 402 or 403. The version and type checks only swap names at fixed
        /// slots or add the trailing block, so for given counts each index means the same slot in
        /// every version. The counts themselves shift every entry after the virtual inputs, and
        /// again after the ProLogic entries.
        /// </summary>
        private static List<ISettingObject> FillDataListBI()
        {
            List<ISettingObject> dataList = new List<ISettingObject>();

            // External Inputs 1 to 9 sit at indexes 0 to 8. Inputs 10 to 20 come much later, after
            // the output contacts.
            for (int i = 1; i <= 9; i++)
                dataList.Add(new SettingObject("External Input " + i.ToString(), "External Input " + i.ToString()));

            // Virtual Inputs sit at 9 to 8 + V, where V = Device.vVI.Count. Everything below is
            // offset by V, so later positions here are given relative to it.
            for (int i = 1; i <= Device.vVI.Count; i++)
                dataList.Add(new SettingObject("Virtual Input " + i.ToString(), "Virtual Input " + i.ToString()));

            // Twenty SHD trip entries, alternating SHD1 and SHD2 for each source, sit at 9 + V to
            // 28 + V. With V = 16 the first is index 25, which is flag 25 of BI_MAP0.
            dataList.Add(new SettingObject("SHD1 Current 1 Trip", "SHD1 Current 1 Trip"));
            dataList.Add(new SettingObject("SHD2 Current 1 Trip", "SHD2 Current 1 Trip"));
            dataList.Add(new SettingObject("SHD1 Current 2 Trip", "SHD1 Current 2 Trip"));
            dataList.Add(new SettingObject("SHD2 Current 2 Trip", "SHD2 Current 2 Trip"));
            dataList.Add(new SettingObject("SHD1 Current 3 Trip", "SHD1 Current 3 Trip"));
            dataList.Add(new SettingObject("SHD2 Current 3 Trip", "SHD2 Current 3 Trip"));
            dataList.Add(new SettingObject("SHD1 Current 4 Trip", "SHD1 Current 4 Trip"));
            dataList.Add(new SettingObject("SHD2 Current 4 Trip", "SHD2 Current 4 Trip"));
            dataList.Add(new SettingObject("SHD1 Main Voltage Trip", "SHD1 Main Voltage Trip"));
            dataList.Add(new SettingObject("SHD2 Voltage Trip", "SHD2 Voltage Trip"));
            dataList.Add(new SettingObject("SHD1 Aux Voltage Trip", "SHD1 Aux Voltage Trip"));
            dataList.Add(new SettingObject("SHD2 Aux Voltage Trip", "SHD2 Aux Voltage Trip"));
            dataList.Add(new SettingObject("SHD1 Summation 1 Trip", "SHD1 Summation 1 Trip"));
            dataList.Add(new SettingObject("SHD2 Summation 1 Trip", "SHD2 Summation 1 Trip"));
            dataList.Add(new SettingObject("SHD1 Summation 2 Trip", "SHD1 Summation 2 Trip"));
            dataList.Add(new SettingObject("SHD2 Summation 2 Trip", "SHD2 Summation 2 Trip"));
            dataList.Add(new SettingObject("SHD1 Summation 3 Trip", "SHD1 Summation 3 Trip"));
            dataList.Add(new SettingObject("SHD2 Summation 3 Trip", "SHD2 Summation 3 Trip"));
            dataList.Add(new SettingObject("SHD1 Summation 4 Trip", "SHD1 Summation 4 Trip"));
            dataList.Add(new SettingObject("SHD2 Summation 4 Trip", "SHD2 Summation 4 Trip"));
            // The 27 Main and Aux trips sit at 29 + V and 30 + V.
            dataList.Add(new SettingObject("27 Main Trip", "27 Main Trip"));
            dataList.Add(new SettingObject("27 Aux Trip", "27 Aux Trip"));
            // Only FileVersion 401 exactly gets the 59 names. Every other value, including 402 and
            // 403, gets 59-1. Both branches add two entries, at 31 + V and 32 + V, so later
            // indexes do not depend on this choice.
            if (Device.FileVersion == "401")
            {
                dataList.Add(new SettingObject("59 Main Trip", "59 Main Trip"));
                dataList.Add(new SettingObject("59 Aux Trip", "59 Aux Trip"));
            }
            else
            {
                dataList.Add(new SettingObject("59-1 Main Trip", "59-1 Main Trip"));
                dataList.Add(new SettingObject("59-1 Aux Trip", "59-1 Aux Trip"));
            }

            // Eight 50 LS trips sit at 33 + V to 40 + V, four currents followed by four
            // summations.
            dataList.Add(new SettingObject("50 LS Current 1 Trip", "50 LS Current 1 Trip"));
            dataList.Add(new SettingObject("50 LS Current 2 Trip", "50 LS Current 2 Trip"));
            dataList.Add(new SettingObject("50 LS Current 3 Trip", "50 LS Current 3 Trip"));
            dataList.Add(new SettingObject("50 LS Current 4 Trip", "50 LS Current 4 Trip"));
            dataList.Add(new SettingObject("50 LS Summation 1 Trip", "50 LS Summation 1 Trip"));
            dataList.Add(new SettingObject("50 LS Summation 2 Trip", "50 LS Summation 2 Trip"));
            dataList.Add(new SettingObject("50 LS Summation 3 Trip", "50 LS Summation 3 Trip"));
            dataList.Add(new SettingObject("50 LS Summation 4 Trip", "50 LS Summation 4 Trip"));

            // The pickup entries mirror the trip entries in the same order, starting at 41 + V.
            // Each pickup therefore sits exactly 32 slots after its trip; for example, SHD1
            // Current 1 Trip at 9 + V pairs with its pickup at 41 + V.
            dataList.Add(new SettingObject("SHD1 Current 1 Pickup", "SHD1 Current 1 Pickup"));
            dataList.Add(new SettingObject("SHD2 Current 1 Pickup", "SHD2 Current 1 Pickup"));
            dataList.Add(new SettingObject("SHD1 Current 2 Pickup", "SHD1 Current 2 Pickup"));
            dataList.Add(new SettingObject("SHD2 Current 2 Pickup", "SHD2 Current 2 Pickup"));
            dataList.Add(new SettingObject("SHD1 Current 3 Pickup", "SHD1 Current 3 Pickup"));
            dataList.Add(new SettingObject("SHD2 Current 3 Pickup", "SHD2 Current 3 Pickup"));
            dataList.Add(new SettingObject("SHD1 Current 4 Pickup", "SHD1 Current 4 Pickup"));
            dataList.Add(new SettingObject("SHD2 Current 4 Pickup", "SHD2 Current 4 Pickup"));
            dataList.Add(new SettingObject("SHD1 Main Voltage Pickup", "SHD1 Main Voltage Pickup"));
            dataList.Add(new SettingObject("SHD2 Main Voltage Pickup", "SHD2 Main Voltage Pickup"));
            dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup", "SHD1 Aux Voltage Pickup"));
            dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup", "SHD2 Aux Voltage Pickup"));
            dataList.Add(new SettingObject("SHD1 Summation 1 Pickup", "SHD1 Summation 1 Pickup"));
            dataList.Add(new SettingObject("SHD2 Summation 1 Pickup", "SHD2 Summation 1 Pickup"));
            dataList.Add(new SettingObject("SHD1 Summation 2 Pickup", "SHD1 Summation 2 Pickup"));
            dataList.Add(new SettingObject("SHD2 Summation 2 Pickup", "SHD2 Summation 2 Pickup"));
            dataList.Add(new SettingObject("SHD1 Summation 3 Pickup", "SHD1 Summation 3 Pickup"));
            dataList.Add(new SettingObject("SHD2 Summation 3 Pickup", "SHD2 Summation 3 Pickup"));
            dataList.Add(new SettingObject("SHD1 Summation 4 Pickup", "SHD1 Summation 4 Pickup"));
            dataList.Add(new SettingObject("SHD2 Summation 4 Pickup", "SHD2 Summation 4 Pickup"));
            // The 27 pickups sit at 61 + V and 62 + V.
            dataList.Add(new SettingObject("27 Main Pickup", "27 Main Pickup"));
            dataList.Add(new SettingObject("27 Aux Pickup", "27 Aux Pickup"));
            // Same 401-only naming rule as for the trip pair. Two entries either way, at 63 + V
            // and 64 + V.
            if (Device.FileVersion == "401")
            {
                dataList.Add(new SettingObject("59 Main Pickup", "59 Main Pickup"));
                dataList.Add(new SettingObject("59 Aux Pickup", "59 Aux Pickup"));
            }
            else
            {
                dataList.Add(new SettingObject("59-1 Main Pickup", "59-1 Main Pickup"));
                dataList.Add(new SettingObject("59-1 Aux Pickup", "59-1 Aux Pickup"));
            }

            // The 50 LS pickups sit at 65 + V to 72 + V. The last name carries a trailing space,
            // which FormatXml trims from both Name and Caption.
            dataList.Add(new SettingObject("50 LS Current 1 Pickup", "50 LS Current 1 Pickup"));
            dataList.Add(new SettingObject("50 LS Current 2 Pickup", "50 LS Current 2 Pickup"));
            dataList.Add(new SettingObject("50 LS Current 3 Pickup", "50 LS Current 3 Pickup"));
            dataList.Add(new SettingObject("50 LS Current 4 Pickup", "50 LS Current 4 Pickup"));
            dataList.Add(new SettingObject("50 LS Summation 1 Pickup", "50 LS Summation 1 Pickup"));
            dataList.Add(new SettingObject("50 LS Summation 2 Pickup", "50 LS Summation 2 Pickup"));
            dataList.Add(new SettingObject("50 LS Summation 3 Pickup", "50 LS Summation 3 Pickup"));
            dataList.Add(new SettingObject("50 LS Summation 4 Pickup ", "50 LS Summation 4 Pickup "));

            // Self Check Fail sits at 73 + V.
            dataList.Add(new SettingObject("Self Check Fail", "Self Check Fail"));
            // IRIG-B Signal Loss requires FileType 4000 and FileVersion 401 together. Any other
            // combination, such as FileVersion 401 with a different FileType, gets Time Sync Loss.
            // Either way the slot is 74 + V.
            if (Device.FileType == "4000" && Device.FileVersion == "401")
                dataList.Add(new SettingObject("IRIG-B Signal Loss", "IRIG-B Signal Loss"));
            else
                dataList.Add(new SettingObject("Time Sync Loss", "Time Sync Loss"));

            // ProLogic entries start at 75 + V, one per item counted in Device.vPLogic. Calling
            // that count P, everything after this shifts by V + P.
            for (int i = 1; i <= Device.vPLogic.Count; i++)
                dataList.Add(new SettingObject("ProLogic " + i.ToString(), "ProLogic " + i.ToString()));

            // Output Contacts 1 to 21 sit at 75 + V + P to 95 + V + P. These are the same labels
            // as in the BO list, at BI positions.
            for (int i = 1; i <= 21; i++)
                dataList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));

            // External Inputs 10 to 20 sit at 96 + V + P to 106 + V + P, which ends the fixed
            // part. With V = 16 and P = 16, the fixed part spans indexes 0 to 138.
            for (int i = 10; i <= 20; i++)
                dataList.Add(new SettingObject("External Input " + i.ToString(), "External Input " + i.ToString()));

            // Same version test as in the AI list. The 368-entry block starts at B = 107 + V + P.
            // With V = 16 and P = 16, the list grows from 139 to 507 entries, all within BI_MAP15,
            // which ends at 511.
            if (Device.FileVersion == "402" || Device.FileVersion == "403")
            {
                // The 59-2 trips and pickups for main and aux take B to B + 3.
                dataList.Add(new SettingObject("59-2 Main Trip", "59-2 Main Trip"));
                dataList.Add(new SettingObject("59-2 Aux Trip", "59-2 Aux Trip"));
                dataList.Add(new SettingObject("59-2 Main Pickup", "59-2 Main Pickup"));
                dataList.Add(new SettingObject("59-2 Aux Pickup", "59-2 Aux Pickup"));
                // Twenty pickup counter alarms sit at B + 4 to B + 23, in the same source order as
                // the SHD trips.
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup Counter Alarm", "SHD1 Current 1 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup Counter Alarm", "SHD2 Current 1 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup Counter Alarm", "SHD1 Current 2 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup Counter Alarm", "SHD2 Current 2 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup Counter Alarm", "SHD1 Current 3 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup Counter Alarm", "SHD2 Current 3 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup Counter Alarm", "SHD1 Current 4 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup Counter Alarm", "SHD2 Current 4 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup Counter Alarm", "SHD1 Main Voltage Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup Counter Alarm", "SHD2 Main Voltage Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup Counter Alarm", "SHD1 Aux Voltage Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup Counter Alarm", "SHD2 Aux Voltage Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup Counter Alarm", "SHD1 Summation 1 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup Counter Alarm", "SHD2 Summation 1 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup Counter Alarm", "SHD1 Summation 2 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup Counter Alarm", "SHD2 Summation 2 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup Counter Alarm", "SHD1 Summation 3 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup Counter Alarm", "SHD2 Summation 3 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup Counter Alarm", "SHD1 Summation 4 Pickup Counter Alarm"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup Counter Alarm", "SHD2 Summation 4 Pickup Counter Alarm"));
                // Per-source trip detail has seven entries per source: phases A to C, nominal and
                // fundamental ratio, TSHD, and operations per duration. For twenty sources this
                // fills B + 24 to B + 163.
                dataList.Add(new SettingObject("SHD1 Current 1 Trip A", "SHD1 Current 1 Trip A"));
                dataList.Add(new SettingObject("SHD1 Current 1 Trip B", "SHD1 Current 1 Trip B"));
                dataList.Add(new SettingObject("SHD1 Current 1 Trip C", "SHD1 Current 1 Trip C"));
                dataList.Add(new SettingObject("SHD1 Current 1 Trip Nominal Ratio", "SHD1 Current 1 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 1 Trip Fundamental Ratio", "SHD1 Current 1 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 1 Trip TSHD", "SHD1 Current 1 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 1 Trip Operations per Duration", "SHD1 Current 1 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip A", "SHD2 Current 1 Trip A"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip B", "SHD2 Current 1 Trip B"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip C", "SHD2 Current 1 Trip C"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip Nominal Ratio", "SHD2 Current 1 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip Fundamental Ratio", "SHD2 Current 1 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip TSHD", "SHD2 Current 1 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 1 Trip Operations per Duration", "SHD2 Current 1 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip A", "SHD1 Current 2 Trip A"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip B", "SHD1 Current 2 Trip B"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip C", "SHD1 Current 2 Trip C"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip Nominal Ratio", "SHD1 Current 2 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip Fundamental Ratio", "SHD1 Current 2 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip TSHD", "SHD1 Current 2 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 2 Trip Operations per Duration", "SHD1 Current 2 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip A", "SHD2 Current 2 Trip A"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip B", "SHD2 Current 2 Trip B"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip C", "SHD2 Current 2 Trip C"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip Nominal Ratio", "SHD2 Current 2 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip Fundamental Ratio", "SHD2 Current 2 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip TSHD", "SHD2 Current 2 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 2 Trip Operations per Duration", "SHD2 Current 2 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip A", "SHD1 Current 3 Trip A"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip B", "SHD1 Current 3 Trip B"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip C", "SHD1 Current 3 Trip C"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip Nominal Ratio", "SHD1 Current 3 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip Fundamental Ratio", "SHD1 Current 3 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip TSHD", "SHD1 Current 3 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 3 Trip Operations per Duration", "SHD1 Current 3 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip A", "SHD2 Current 3 Trip A"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip B", "SHD2 Current 3 Trip B"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip C", "SHD2 Current 3 Trip C"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip Nominal Ratio", "SHD2 Current 3 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip Fundamental Ratio", "SHD2 Current 3 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip TSHD", "SHD2 Current 3 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 3 Trip Operations per Duration", "SHD2 Current 3 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip A", "SHD1 Current 4 Trip A"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip B", "SHD1 Current 4 Trip B"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip C", "SHD1 Current 4 Trip C"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip Nominal Ratio", "SHD1 Current 4 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip Fundamental Ratio", "SHD1 Current 4 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip TSHD", "SHD1 Current 4 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 4 Trip Operations per Duration", "SHD1 Current 4 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip A", "SHD2 Current 4 Trip A"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip B", "SHD2 Current 4 Trip B"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip C", "SHD2 Current 4 Trip C"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip Nominal Ratio", "SHD2 Current 4 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip Fundamental Ratio", "SHD2 Current 4 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip TSHD", "SHD2 Current 4 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 4 Trip Operations per Duration", "SHD2 Current 4 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip A", "SHD1 Main Voltage Trip A"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip B", "SHD1 Main Voltage Trip B"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip C", "SHD1 Main Voltage Trip C"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip Nominal Ratio", "SHD1 Main Voltage Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip Fundamental Ratio", "SHD1 Main Voltage Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip TSHD", "SHD1 Main Voltage Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Trip Operations per Duration", "SHD1 Main Voltage Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip A", "SHD2 Main Voltage Trip A"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip B", "SHD2 Main Voltage Trip B"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip C", "SHD2 Main Voltage Trip C"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip Nominal Ratio", "SHD2 Main Voltage Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip Fundamental Ratio", "SHD2 Main Voltage Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip TSHD", "SHD2 Main Voltage Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Trip Operations per Duration", "SHD2 Main Voltage Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip A", "SHD1 Aux Voltage Trip A"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip B", "SHD1 Aux Voltage Trip B"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip C", "SHD1 Aux Voltage Trip C"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip Nominal Ratio", "SHD1 Aux Voltage Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip Fundamental Ratio", "SHD1 Aux Voltage Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip TSHD", "SHD1 Aux Voltage Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Trip Operations per Duration", "SHD1 Aux Voltage Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip A", "SHD2 Aux Voltage Trip A"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip B", "SHD2 Aux Voltage Trip B"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip C", "SHD2 Aux Voltage Trip C"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip Nominal Ratio", "SHD2 Aux Voltage Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip Fundamental Ratio", "SHD2 Aux Voltage Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip TSHD", "SHD2 Aux Voltage Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Trip Operations per Duration", "SHD2 Aux Voltage Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip A", "SHD1 Summation 1 Trip A"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip B", "SHD1 Summation 1 Trip B"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip C", "SHD1 Summation 1 Trip C"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip Nominal Ratio", "SHD1 Summation 1 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip Fundamental Ratio", "SHD1 Summation 1 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip TSHD", "SHD1 Summation 1 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Trip Operations per Duration", "SHD1 Summation 1 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip A", "SHD2 Summation 1 Trip A"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip B", "SHD2 Summation 1 Trip B"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip C", "SHD2 Summation 1 Trip C"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip Nominal Ratio", "SHD2 Summation 1 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip Fundamental Ratio", "SHD2 Summation 1 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip TSHD", "SHD2 Summation 1 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Trip Operations per Duration", "SHD2 Summation 1 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip A", "SHD1 Summation 2 Trip A"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip B", "SHD1 Summation 2 Trip B"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip C", "SHD1 Summation 2 Trip C"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip Nominal Ratio", "SHD1 Summation 2 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip Fundamental Ratio", "SHD1 Summation 2 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip TSHD", "SHD1 Summation 2 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Trip Operations per Duration", "SHD1 Summation 2 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip A", "SHD2 Summation 2 Trip A"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip B", "SHD2 Summation 2 Trip B"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip C", "SHD2 Summation 2 Trip C"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip Nominal Ratio", "SHD2 Summation 2 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip Fundamental Ratio", "SHD2 Summation 2 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip TSHD", "SHD2 Summation 2 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Trip Operations per Duration", "SHD2 Summation 2 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip A", "SHD1 Summation 3 Trip A"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip B", "SHD1 Summation 3 Trip B"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip C", "SHD1 Summation 3 Trip C"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip Nominal Ratio", "SHD1 Summation 3 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip Fundamental Ratio", "SHD1 Summation 3 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip TSHD", "SHD1 Summation 3 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Trip Operations per Duration", "SHD1 Summation 3 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip A", "SHD2 Summation 3 Trip A"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip B", "SHD2 Summation 3 Trip B"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip C", "SHD2 Summation 3 Trip C"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip Nominal Ratio", "SHD2 Summation 3 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip Fundamental Ratio", "SHD2 Summation 3 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip TSHD", "SHD2 Summation 3 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Trip Operations per Duration", "SHD2 Summation 3 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip A", "SHD1 Summation 4 Trip A"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip B", "SHD1 Summation 4 Trip B"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip C", "SHD1 Summation 4 Trip C"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip Nominal Ratio", "SHD1 Summation 4 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip Fundamental Ratio", "SHD1 Summation 4 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip TSHD", "SHD1 Summation 4 Trip TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Trip Operations per Duration", "SHD1 Summation 4 Trip Operations per Duration"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip A", "SHD2 Summation 4 Trip A"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip B", "SHD2 Summation 4 Trip B"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip C", "SHD2 Summation 4 Trip C"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip Nominal Ratio", "SHD2 Summation 4 Trip Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip Fundamental Ratio", "SHD2 Summation 4 Trip Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip TSHD", "SHD2 Summation 4 Trip TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Trip Operations per Duration", "SHD2 Summation 4 Trip Operations per Duration"));
                // Per-phase 27 and 59 trips sit at B + 164 to B + 181. The order is 27 main, 27
                // aux, 59-1 main, 59-2 main, 59-1 aux, 59-2 aux, each with phases A to C.
                dataList.Add(new SettingObject("27 Main Trip A", "27 Main Trip A"));
                dataList.Add(new SettingObject("27 Main Trip B", "27 Main Trip B"));
                dataList.Add(new SettingObject("27 Main Trip C", "27 Main Trip C"));
                dataList.Add(new SettingObject("27 Aux Trip A", "27 Aux Trip A"));
                dataList.Add(new SettingObject("27 Aux Trip B", "27 Aux Trip B"));
                dataList.Add(new SettingObject("27 Aux Trip C", "27 Aux Trip C"));
                dataList.Add(new SettingObject("59-1 Main Trip A", "59-1 Main Trip A"));
                dataList.Add(new SettingObject("59-1 Main Trip B", "59-1 Main Trip B"));
                dataList.Add(new SettingObject("59-1 Main Trip C", "59-1 Main Trip C"));
                dataList.Add(new SettingObject("59-2 Main Trip A", "59-2 Main Trip A"));
                dataList.Add(new SettingObject("59-2 Main Trip B", "59-2 Main Trip B"));
                dataList.Add(new SettingObject("59-2 Main Trip C", "59-2 Main Trip C"));
                dataList.Add(new SettingObject("59-1 Aux Trip A", "59-1 Aux Trip A"));
                dataList.Add(new SettingObject("59-1 Aux Trip B", "59-1 Aux Trip B"));
                dataList.Add(new SettingObject("59-1 Aux Trip C", "59-1 Aux Trip C"));
                dataList.Add(new SettingObject("59-2 Aux Trip A", "59-2 Aux Trip A"));
                dataList.Add(new SettingObject("59-2 Aux Trip B", "59-2 Aux Trip B"));
                dataList.Add(new SettingObject("59-2 Aux Trip C", "59-2 Aux Trip C"));
                // Per-phase 50LS trips sit at B + 182 to B + 205, four currents then four
                // summations, three phases each. These names are spelled 50LS with no space, so
                // they are different strings from the 50 LS entries above.
                dataList.Add(new SettingObject("50LS Current 1 Trip A", "50LS Current 1 Trip A"));
                dataList.Add(new SettingObject("50LS Current 1 Trip B", "50LS Current 1 Trip B"));
                dataList.Add(new SettingObject("50LS Current 1 Trip C", "50LS Current 1 Trip C"));
                dataList.Add(new SettingObject("50LS Current 2 Trip A", "50LS Current 2 Trip A"));
                dataList.Add(new SettingObject("50LS Current 2 Trip B", "50LS Current 2 Trip B"));
                dataList.Add(new SettingObject("50LS Current 2 Trip C", "50LS Current 2 Trip C"));
                dataList.Add(new SettingObject("50LS Current 3 Trip A", "50LS Current 3 Trip A"));
                dataList.Add(new SettingObject("50LS Current 3 Trip B", "50LS Current 3 Trip B"));
                dataList.Add(new SettingObject("50LS Current 3 Trip C", "50LS Current 3 Trip C"));
                dataList.Add(new SettingObject("50LS Current 4 Trip A", "50LS Current 4 Trip A"));
                dataList.Add(new SettingObject("50LS Current 4 Trip B", "50LS Current 4 Trip B"));
                dataList.Add(new SettingObject("50LS Current 4 Trip C", "50LS Current 4 Trip C"));
                dataList.Add(new SettingObject("50LS Summation 1 Trip A", "50LS Summation 1 Trip A"));
                dataList.Add(new SettingObject("50LS Summation 1 Trip B", "50LS Summation 1 Trip B"));
                dataList.Add(new SettingObject("50LS Summation 1 Trip C", "50LS Summation 1 Trip C"));
                dataList.Add(new SettingObject("50LS Summation 2 Trip A", "50LS Summation 2 Trip A"));
                dataList.Add(new SettingObject("50LS Summation 2 Trip B", "50LS Summation 2 Trip B"));
                dataList.Add(new SettingObject("50LS Summation 2 Trip C", "50LS Summation 2 Trip C"));
                dataList.Add(new SettingObject("50LS Summation 3 Trip A", "50LS Summation 3 Trip A"));
                dataList.Add(new SettingObject("50LS Summation 3 Trip B", "50LS Summation 3 Trip B"));
                dataList.Add(new SettingObject("50LS Summation 3 Trip C", "50LS Summation 3 Trip C"));
                dataList.Add(new SettingObject("50LS Summation 4 Trip A", "50LS Summation 4 Trip A"));
                dataList.Add(new SettingObject("50LS Summation 4 Trip B", "50LS Summation 4 Trip B"));
                dataList.Add(new SettingObject("50LS Summation 4 Trip C", "50LS Summation 4 Trip C"));
                // Per-source pickup detail sits at B + 206 to B + 325, six entries per source.
                // This is the trip-detail set without the operations-per-duration entry.
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup A", "SHD1 Current 1 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup B", "SHD1 Current 1 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup C", "SHD1 Current 1 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup Nominal Ratio", "SHD1 Current 1 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup Fundamental Ratio", "SHD1 Current 1 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 1 Pickup TSHD", "SHD1 Current 1 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup A", "SHD2 Current 1 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup B", "SHD2 Current 1 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup C", "SHD2 Current 1 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup Nominal Ratio", "SHD2 Current 1 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup Fundamental Ratio", "SHD2 Current 1 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 1 Pickup TSHD", "SHD2 Current 1 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup A", "SHD1 Current 2 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup B", "SHD1 Current 2 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup C", "SHD1 Current 2 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup Nominal Ratio", "SHD1 Current 2 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup Fundamental Ratio", "SHD1 Current 2 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 2 Pickup TSHD", "SHD1 Current 2 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup A", "SHD2 Current 2 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup B", "SHD2 Current 2 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup C", "SHD2 Current 2 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup Nominal Ratio", "SHD2 Current 2 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup Fundamental Ratio", "SHD2 Current 2 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 2 Pickup TSHD", "SHD2 Current 2 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup A", "SHD1 Current 3 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup B", "SHD1 Current 3 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup C", "SHD1 Current 3 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup Nominal Ratio", "SHD1 Current 3 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup Fundamental Ratio", "SHD1 Current 3 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 3 Pickup TSHD", "SHD1 Current 3 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup A", "SHD2 Current 3 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup B", "SHD2 Current 3 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup C", "SHD2 Current 3 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup Nominal Ratio", "SHD2 Current 3 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup Fundamental Ratio", "SHD2 Current 3 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 3 Pickup TSHD", "SHD2 Current 3 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup A", "SHD1 Current 4 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup B", "SHD1 Current 4 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup C", "SHD1 Current 4 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup Nominal Ratio", "SHD1 Current 4 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup Fundamental Ratio", "SHD1 Current 4 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Current 4 Pickup TSHD", "SHD1 Current 4 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup A", "SHD2 Current 4 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup B", "SHD2 Current 4 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup C", "SHD2 Current 4 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup Nominal Ratio", "SHD2 Current 4 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup Fundamental Ratio", "SHD2 Current 4 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Current 4 Pickup TSHD", "SHD2 Current 4 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup A", "SHD1 Main Voltage Pickup A"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup B", "SHD1 Main Voltage Pickup B"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup C", "SHD1 Main Voltage Pickup C"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup Nominal Ratio", "SHD1 Main Voltage Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup Fundamental Ratio", "SHD1 Main Voltage Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Main Voltage Pickup TSHD", "SHD1 Main Voltage Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup A", "SHD2 Main Voltage Pickup A"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup B", "SHD2 Main Voltage Pickup B"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup C", "SHD2 Main Voltage Pickup C"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup Nominal Ratio", "SHD2 Main Voltage Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup Fundamental Ratio", "SHD2 Main Voltage Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Main Voltage Pickup TSHD", "SHD2 Main Voltage Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup A", "SHD1 Aux Voltage Pickup A"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup B", "SHD1 Aux Voltage Pickup B"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup C", "SHD1 Aux Voltage Pickup C"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup Nominal Ratio", "SHD1 Aux Voltage Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup Fundamental Ratio", "SHD1 Aux Voltage Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Aux Voltage Pickup TSHD", "SHD1 Aux Voltage Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup A", "SHD2 Aux Voltage Pickup A"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup B", "SHD2 Aux Voltage Pickup B"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup C", "SHD2 Aux Voltage Pickup C"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup Nominal Ratio", "SHD2 Aux Voltage Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup Fundamental Ratio", "SHD2 Aux Voltage Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Aux Voltage Pickup TSHD", "SHD2 Aux Voltage Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup A", "SHD1 Summation 1 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup B", "SHD1 Summation 1 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup C", "SHD1 Summation 1 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup Nominal Ratio", "SHD1 Summation 1 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup Fundamental Ratio", "SHD1 Summation 1 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 1 Pickup TSHD", "SHD1 Summation 1 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup A", "SHD2 Summation 1 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup B", "SHD2 Summation 1 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup C", "SHD2 Summation 1 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup Nominal Ratio", "SHD2 Summation 1 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup Fundamental Ratio", "SHD2 Summation 1 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 1 Pickup TSHD", "SHD2 Summation 1 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup A", "SHD1 Summation 2 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup B", "SHD1 Summation 2 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup C", "SHD1 Summation 2 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup Nominal Ratio", "SHD1 Summation 2 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup Fundamental Ratio", "SHD1 Summation 2 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 2 Pickup TSHD", "SHD1 Summation 2 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup A", "SHD2 Summation 2 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup B", "SHD2 Summation 2 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup C", "SHD2 Summation 2 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup Nominal Ratio", "SHD2 Summation 2 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup Fundamental Ratio", "SHD2 Summation 2 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 2 Pickup TSHD", "SHD2 Summation 2 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup A", "SHD1 Summation 3 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup B", "SHD1 Summation 3 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup C", "SHD1 Summation 3 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup Nominal Ratio", "SHD1 Summation 3 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup Fundamental Ratio", "SHD1 Summation 3 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 3 Pickup TSHD", "SHD1 Summation 3 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup A", "SHD2 Summation 3 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup B", "SHD2 Summation 3 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup C", "SHD2 Summation 3 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup Nominal Ratio", "SHD2 Summation 3 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup Fundamental Ratio", "SHD2 Summation 3 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 3 Pickup TSHD", "SHD2 Summation 3 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup A", "SHD1 Summation 4 Pickup A"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup B", "SHD1 Summation 4 Pickup B"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup C", "SHD1 Summation 4 Pickup C"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup Nominal Ratio", "SHD1 Summation 4 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup Fundamental Ratio", "SHD1 Summation 4 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD1 Summation 4 Pickup TSHD", "SHD1 Summation 4 Pickup TSHD"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup A", "SHD2 Summation 4 Pickup A"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup B", "SHD2 Summation 4 Pickup B"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup C", "SHD2 Summation 4 Pickup C"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup Nominal Ratio", "SHD2 Summation 4 Pickup Nominal Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup Fundamental Ratio", "SHD2 Summation 4 Pickup Fundamental Ratio"));
                dataList.Add(new SettingObject("SHD2 Summation 4 Pickup TSHD", "SHD2 Summation 4 Pickup TSHD"));
                // Per-phase 27 and 59 pickups sit at B + 326 to B + 343, in the same order as the
                // per-phase trips.
                dataList.Add(new SettingObject("27 Main Pickup A", "27 Main Pickup A"));
                dataList.Add(new SettingObject("27 Main Pickup B", "27 Main Pickup B"));
                dataList.Add(new SettingObject("27 Main Pickup C", "27 Main Pickup C"));
                dataList.Add(new SettingObject("27 Aux Pickup A", "27 Aux Pickup A"));
                dataList.Add(new SettingObject("27 Aux Pickup B", "27 Aux Pickup B"));
                dataList.Add(new SettingObject("27 Aux Pickup C", "27 Aux Pickup C"));
                dataList.Add(new SettingObject("59-1 Main Pickup A", "59-1 Main Pickup A"));
                dataList.Add(new SettingObject("59-1 Main Pickup B", "59-1 Main Pickup B"));
                dataList.Add(new SettingObject("59-1 Main Pickup C", "59-1 Main Pickup C"));
                dataList.Add(new SettingObject("59-2 Main Pickup A", "59-2 Main Pickup A"));
                dataList.Add(new SettingObject("59-2 Main Pickup B", "59-2 Main Pickup B"));
                dataList.Add(new SettingObject("59-2 Main Pickup C", "59-2 Main Pickup C"));
                dataList.Add(new SettingObject("59-1 Aux Pickup A", "59-1 Aux Pickup A"));
                dataList.Add(new SettingObject("59-1 Aux Pickup B", "59-1 Aux Pickup B"));
                dataList.Add(new SettingObject("59-1 Aux Pickup C", "59-1 Aux Pickup C"));
                dataList.Add(new SettingObject("59-2 Aux Pickup A", "59-2 Aux Pickup A"));
                dataList.Add(new SettingObject("59-2 Aux Pickup B", "59-2 Aux Pickup B"));
                dataList.Add(new SettingObject("59-2 Aux Pickup C", "59-2 Aux Pickup C"));
                // Per-phase 50LS pickups sit at B + 344 to B + 367. Names that end in a space,
                // such as Current 2 Pickup B, lose it through the Trim in FormatXml.
                dataList.Add(new SettingObject("50LS Current 1 Pickup A", "50LS Current 1 Pickup A"));
                dataList.Add(new SettingObject("50LS Current 1 Pickup B.", "50LS Current 1 Pickup B."));
                dataList.Add(new SettingObject("50LS Current 1 Pickup C", "50LS Current 1 Pickup C"));
                dataList.Add(new SettingObject("50LS Current 2 Pickup A", "50LS Current 2 Pickup A"));
                dataList.Add(new SettingObject("50LS Current 2 Pickup B ", "50LS Current 2 Pickup B "));
                dataList.Add(new SettingObject("50LS Current 2 Pickup C", "50LS Current 2 Pickup C"));
                dataList.Add(new SettingObject("50LS Current 3 Pickup A", "50LS Current 3 Pickup A"));
                dataList.Add(new SettingObject("50LS Current 3 Pickup B", "50LS Current 3 Pickup B"));
                dataList.Add(new SettingObject("50LS Current 3 Pickup C", "50LS Current 3 Pickup C"));
                dataList.Add(new SettingObject("50LS Current 4 Pickup A", "50LS Current 4 Pickup A"));
                dataList.Add(new SettingObject("50LS Current 4 Pickup B", "50LS Current 4 Pickup B"));
                dataList.Add(new SettingObject("50LS Current 4 Pickup C", "50LS Current 4 Pickup C"));
                dataList.Add(new SettingObject("50LS Summation 1 Pickup A", "50LS Summation 1 Pickup A"));
                dataList.Add(new SettingObject("50LS Summation 1 Pickup B", "50LS Summation 1 Pickup B"));
                dataList.Add(new SettingObject("50LS Summation 1 Pickup C", "50LS Summation 1 Pickup C"));
                dataList.Add(new SettingObject("50LS Summation 2 Pickup A", "50LS Summation 2 Pickup A"));
                dataList.Add(new SettingObject("50LS Summation 2 Pickup B", "50LS Summation 2 Pickup B"));
                dataList.Add(new SettingObject("50LS Summation 2 Pickup C", "50LS Summation 2 Pickup C"));
                dataList.Add(new SettingObject("50LS Summation 3 Pickup A", "50LS Summation 3 Pickup A"));
                dataList.Add(new SettingObject("50LS Summation 3 Pickup B", "50LS Summation 3 Pickup B"));
                dataList.Add(new SettingObject("50LS Summation 3 Pickup C", "50LS Summation 3 Pickup C"));
                dataList.Add(new SettingObject("50LS Summation 4 Pickup A", "50LS Summation 4 Pickup A"));
                dataList.Add(new SettingObject("50LS Summation 4 Pickup B", "50LS Summation 4 Pickup B"));
                // This is index B + 367, the highest BI index. It stays reachable only while it is
                // below 544, the end of BI_MAP16, which holds while V + P is at most 69.
                dataList.Add(new SettingObject("50LS Summation 4 Pickup C ", "50LS Summation 4 Pickup C "));
            }
            // Like the other Fill methods, this returns a new list on every call, reflecting the
            // Device counts and version at that moment.
            return dataList;
        }

        /// <summary>
        /// Lowercases the input before title-casing, because TextInfo.ToTitleCase leaves words that
        /// are entirely uppercase unchanged. Without the ToLower, MAP3 would stay MAP3 instead of
        /// becoming Map3.
        /// </summary>
        private string ToTitleCase(string input)
        {
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
        #endregion
    }
}
