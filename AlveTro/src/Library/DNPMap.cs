/*
 * Writes one named block of flags into an XML element as a caption plus a list of param children.
 * Each flag is labelled with an entry from a settings list that depends on the device. FormatXml
 * takes the caption from the alias table or builds it by title-casing the name. It then calls
 * SetupDataListWithIndex, which builds the binary-input, binary-output and analog-input lists from
 * the shared Device state and picks one list and a starting offset from the map name. Each flag in
 * bsFlags is paired with successive list entries from that offset, so the order of every Add in
 * the fill methods decides which label each flag gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using System.Threading;
using System.Globalization;

namespace AlveTro.Library
{
    /// <summary>
    /// Holds the name, an all-invalid switch and the raw flag values for one map. Device.FileType,
    /// Device.FileVersion and the Device counts are read again on every FormatXml call, so the
    /// labels written reflect their values at that moment, not when the instance was created.
    /// </summary>
    public class DNPMap
    {
        /// <summary>
        /// Exact, case-sensitive key used twice: for the alias lookup that gives the caption, and
        /// for the switch in SetupDataListWithIndex that picks the label list and offset. A name
        /// that matches no case gets an empty list, so no param children are written.
        /// </summary>
        public string sName;
        /// <summary>
        /// When true, every param that is written gets the value Invalid whatever its flag. The
        /// params themselves, with their keys, names and captions, are still produced, so a
        /// consumer sees the same structure either way.
        /// </summary>
        public bool flagInvaild;
        /// <summary>
        /// Holds one entry per position within the map. Only the exact value 1 counts as active, so
        /// 0, 2 or -1 all read as inactive. Entries beyond the end of the chosen label list are
        /// passed over by FormatXml without producing anything.
        /// </summary>
        public List<int> bsFlags = new List<int>();
        
        /// <summary>
        /// Sets only the name. The flag list starts empty and the invalid switch starts false, so
        /// unless callers fill bsFlags first, FormatXml writes just the name and Caption attributes
        /// and no params.
        /// </summary>
        public DNPMap(string name)
        {
            this.sName = name;
        }

        /// <summary>
        /// Reports whether the flag at a zero-based position within this map equals exactly 1, the
        /// same test FormatXml uses to choose Active. The index counts within the map, not within
        /// the label list. An index outside bsFlags makes the List indexer throw
        /// ArgumentOutOfRangeException rather than return false.
        /// </summary>
        public bool getActiveValue(int index)
        {
            if (this.bsFlags[index] != 1)
                return false;
            return true;
        }

        /// <summary>
        /// Fills the given element in two stages: first the name and Caption attributes, then one
        /// param child for each flag that has a matching label. Children are appended, not
        /// replaced, so calling this twice on the same element duplicates every param. The
        /// attributes are overwritten on a repeat call, because SetAttribute replaces an existing
        /// value.
        /// </summary>
        public void FormatXml(XmlElement e)
        {
            XmlDocument pDoc = e.OwnerDocument;
            // Starts as an empty string rather than null, so the length test in the loop below
            // sees zero on the first block and takes the branch that adds no leading space.
            string key = "";
            // An alias for the whole name wins outright. The per-block path runs only when the
            // full name has no entry in the alias table, so a whole-name alias also hides any
            // aliases for its parts.
            if (Device.saAlias.Property.ContainsKey(this.sName))
            {
                // The stored alias value goes through ToString, so whatever object type the table
                // holds, its string form becomes the caption.
                key = Device.saAlias.Property[this.sName].ToString();
            }
            else
            {
                // Example: BI_MAP1 with no whole-name alias splits into BI and MAP1. Each block is
                // looked up on its own and title-cased when absent, giving Bi Map1 when neither
                // block is aliased, or the alias text in place of either block that is.
                string[] arrBlocks = this.sName.Split("_");
                // A name with no underscore gives a one-element array, so it skips the per-block
                // lookup. Count() here is the LINQ extension over the array and gives the same
                // value as Length.
                if (arrBlocks.Count() > 1)
                {
                    // Blocks are joined with single spaces in their original order. An empty
                    // block, as from a doubled or leading underscore, title-cases to an empty
                    // string. When it comes first it leaves key empty, so the next block again
                    // takes the branch without a space. In the middle it produces two spaces in a
                    // row.
                    foreach(string block in arrBlocks)
                    {
                        if(key?.Length>0)
                        {
                            key = key + " " + (Device.saAlias.Property.ContainsKey(block) ? Device.saAlias.Property[block].ToString() : ToTitleCase(block));
                        }else
                        {
                            key = Device.saAlias.Property.ContainsKey(block) ? Device.saAlias.Property[block].ToString() : ToTitleCase(block);
                        }                                                                          
                    }
                }
                else
                {
                    // A single-block name is title-cased directly with no second lookup, because
                    // the whole-name lookup above has already failed for the same string. Example:
                    // FOO becomes Foo.
                    key = ToTitleCase(this.sName);
                }
            }
            // The name attribute carries the raw sName unchanged. Caption carries the derived
            // text, which differs entirely from the name whenever an alias exists.
            e.SetAttribute("name", this.sName);
            e.SetAttribute("Caption", key);

            string sKey, sName, sCaption;

            sKey = sName = sCaption = "";

            // Any exception while building the children is caught here, printed to the console and
            // dropped. Params already appended stay in the element, so a failure midway leaves a
            // partial list and the caller gets no signal.
            try
            {
                // i serves as the read position in the label list and, after it is incremented, as
                // the 1-based Key. Its starting value is the map's offset, set through the out
                // parameter.
                int i = 0;
                // Builds all three label lists and returns the one chosen by sName, with the list
                // index of this map's first position placed in i.
                List<ISettingObject> soListTemp = this.SetupDataListWithIndex(out i);
                // Flag values are walked in order and paired with labels by position alone. The
                // flag value only affects the Value attribute, never which label or key a child
                // receives.
                foreach (int value in this.bsFlags)
                {
                    // Output stops once the label list runs out. Because i grows only inside this
                    // branch, every later flag is skipped as well. Example: a 4000 file whose
                    // version is not 403 has 83 analog labels, so AI_MAP2 (offset 64) writes 19
                    // params with keys 65 to 83, and AI_MAP3 writes none.
                    if (soListTemp.Count() > i)
                    {
                        // Name and caption are trimmed of surrounding whitespace before they are
                        // written, so padded label text does not reach the XML.
                        sName = soListTemp[i].GetName().Trim();
                        sCaption = soListTemp[i].GetCaption().Trim();
                        // Incrementing before forming the key makes Key the 1-based index into the
                        // whole label list, not within this map. Example: for BI_MAP1 the first
                        // flag reads entry 32 and gets Key 33, the second reads entry 33 and gets
                        // Key 34.
                        i = i + 1;
                        sKey = $"{i}";
                        // Children are created through the owning document because
                        // XmlNode.AppendChild rejects a node created by a different XmlDocument.
                        XmlElement xeChild = pDoc.CreateElement("param");
                        xeChild.SetAttribute("Key", sKey);
                        xeChild.SetAttribute("Name", sName);
                        xeChild.SetAttribute("Caption", sCaption);
                        // The invalid switch is tested for each child, but it is a single field,
                        // so one map reports either all Invalid or only Active and InActive
                        // values, never a mix.
                        if (this.flagInvaild)
                        {
                            xeChild.SetAttribute("Value", "Invalid");
                        }
                        else
                        {
                            // Only exactly 1 maps to Active. Any other integer, including
                            // negatives and values above 1, becomes InActive, the same rule
                            // getActiveValue applies.
                            xeChild.SetAttribute("Value", value == 1 ? "Active" : "InActive");
                        }
                        e.AppendChild(xeChild);
                    }
                }
            }
            catch (Exception ex)
            {
                // Writes the message, the inner exception and the stack trace on one line, with no
                // trailing newline. Nothing is rethrown, so FormatXml always returns normally
                // after this point.
                System.Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Maps the name to one of three label lists and to the list index where the map's first
        /// position starts. Offsets step by 32 for each map number, so a map of 32 flags covers
        /// indices 32n to 32n+31. BI_MAP0 to BI_MAP8 then span 0 to 287, AI_MAP0 to AI_MAP5 span 0
        /// to 191, and BO_MAP0 and BO_MAP1 span 0 to 63.
        /// </summary>
        private List<ISettingObject> SetupDataListWithIndex(out int i)
        {
            List<ISettingObject> soList = new List<ISettingObject>();
            // All three lists are built on every call even though only one is returned, so each
            // FormatXml call reads the Device state for all three. Each call gets freshly created
            // lists, so nothing carries over between calls.
            List<ISettingObject> soList_BI = FillDataListBI();
            List<ISettingObject> soList_BO = FillDataListBO();
            List<ISettingObject> soList_AI = FillDataListAI();
            // The out value is set before the switch, so a name that matches no case still returns
            // offset 0, paired with the empty list created above.
            i = 0;
            // Matching is exact and case-sensitive. For example, bi_map0 or BI_MAP9 falls to
            // default.
            switch (sName)
            {
                case "BI_MAP0":
                    soList = soList_BI;
                    // The MAP0 cases assign 0 while the other cases add to i. Because i is 0 on
                    // entry, both forms give the same result, so each case amounts to a fixed
                    // offset.
                    i = 0;
                    break;
                case "BI_MAP1":
                    soList = soList_BI;
                    i += 32;
                    break;
                case "BI_MAP2":
                    soList = soList_BI;
                    i += 64;
                    break;
                case "BI_MAP3":
                    soList = soList_BI;
                    i += 96;
                    break;
                case "BI_MAP4":
                    soList = soList_BI;
                    i += 128;
                    break;
                case "BI_MAP5":
                    soList = soList_BI;
                    i += 160;
                    break;
                case "BI_MAP6":
                    soList = soList_BI;
                    i += 192;
                    break;
                case "BI_MAP7":
                    soList = soList_BI;
                    i += 224;
                    break;
                case "BI_MAP8":
                    soList = soList_BI;
                    // BI_MAP8 is the last binary-input map, starting at index 256. The 4500 input
                    // list has 196 to 218 fixed entries plus one per virtual input and one per
                    // ProLogic entry, so whether this map gets any labels depends on those counts.
                    i += 256;
                    break;
                //Binary Outputs
                case "BO_MAP0":
                    // Only two output maps exist, so output labels beyond index 63 are reached
                    // only if a BO_MAP1 flag list is longer than 32 entries.
                    soList = soList_BO;
                    i = 0;
                    break;
                case "BO_MAP1":
                    soList = soList_BO;
                    i += 32;
                    break;
                //Analog Inputs
                case "AI_MAP0":
                    // Analog maps run from AI_MAP0 to AI_MAP5. A 4500 file with version 601 has
                    // 138 analog labels, so AI_MAP4 (offset 128) gets 10 of them and AI_MAP5 gets
                    // none.
                    soList = soList_AI;
                    i = 0;
                    break;
                case "AI_MAP1":
                    soList = soList_AI;
                    i += 32;
                    break;
                case "AI_MAP2":
                    soList = soList_AI;
                    i += 64;
                    break;
                case "AI_MAP3":
                    soList = soList_AI;
                    i += 96;
                    break;
                case "AI_MAP4":
                    soList = soList_AI;
                    i += 128;
                    break;
                case "AI_MAP5":
                    soList = soList_AI;
                    i += 160;
                    break;
                // Unknown names, including BO_MAP2 or AI_MAP6, leave soList as the empty list it
                // started as and i at 0, so FormatXml writes no params for them.
                default:
                    break;
            }
            return soList;
        }

        /// <summary>
        /// Builds the ordered analog-input label list for the current Device.FileType. Any type
        /// other than 4000 or 4500 yields an empty list. FormatXml pairs each flag with the entry
        /// at the same position, so inserting, removing or reordering an entry here changes the
        /// label of every later flag in every AI map.
        /// </summary>
        private static List<ISettingObject> FillDataListAI()
        {
            List<ISettingObject> soList = new List<ISettingObject>();
            #region "4000"
            // The FileType and FileVersion tests use C# string equality, which is an exact ordinal
            // match. A value with different case or extra spaces matches neither branch.
            if (Device.FileType == "4000")
            {
                soList.Add(new SettingObject("VA_MAG", "Main Va Magnitude"));
                soList.Add(new SettingObject("VA_ANGLE", "Main Va Angle"));
                soList.Add(new SettingObject("VB_MAG", "Main Vb Magnitude"));
                soList.Add(new SettingObject("VB_ANGLE", "Main Vb Angle"));
                soList.Add(new SettingObject("VC_MAG", "Main Vc Magnitude"));
                soList.Add(new SettingObject("VC_ANGLE", "Main Vc Angle"));

                // Version 403 changes only the captions in this branch and the three later paired
                // branches. Both sides add the same names in the same order and count, so indices
                // 0 to 82 hold the same names for every 4000 version.
                if (Device.FileVersion == "403")
                {
                    soList.Add(new SettingObject("VPOSSEQ_MAG", "Voltage (V1)"));
                    soList.Add(new SettingObject("IPOSSEQ_MAG", "I1 Pos"));
                    soList.Add(new SettingObject("INST_WATTS", "P"));
                    soList.Add(new SettingObject("INST_VARS", "Q"));
                }
                else
                {
                    soList.Add(new SettingObject("VPOSSEQ_MAG", "Positive Sequence Voltage"));
                    soList.Add(new SettingObject("IPOSSEQ_MAG", "Positive Sequence Current"));
                    soList.Add(new SettingObject("INST_WATTS", "Instantaneous Watts"));
                    soList.Add(new SettingObject("INST_VARS", "Instantaneous VARs"));
                }

                // Thirty entries: magnitude then angle for phases A, B and C of I1 to I5, at
                // indices 10 to 39 in either version.
                soList.Add(new SettingObject("I1A_MAG", "I1A Magnitude"));
                soList.Add(new SettingObject("I1A_ANGLE", "I1A Angle"));
                soList.Add(new SettingObject("I1B_MAG", "I1B Magnitude"));
                soList.Add(new SettingObject("I1B_ANGLE", "I1B Angle"));
                soList.Add(new SettingObject("I1C_MAG", "I1C Magnitude"));
                soList.Add(new SettingObject("I1C_ANGLE", "I1C Angle"));
                soList.Add(new SettingObject("I2A_MAG", "I2A Magnitude"));
                soList.Add(new SettingObject("I2A_ANGLE", "I2A Angle"));
                soList.Add(new SettingObject("I2B_MAG", "I2B Magnitude"));
                soList.Add(new SettingObject("I2B_ANGLE", "I2B Angle"));
                soList.Add(new SettingObject("I2C_MAG", "I2C Magnitude"));
                soList.Add(new SettingObject("I2C_ANGLE", "I2C Angle"));
                soList.Add(new SettingObject("I3A_MAG", "I3A Magnitude"));
                soList.Add(new SettingObject("I3A_ANGLE", "I3A Angle"));
                soList.Add(new SettingObject("I3B_MAG", "I3B Magnitude"));
                soList.Add(new SettingObject("I3B_ANGLE", "I3B Angle"));
                soList.Add(new SettingObject("I3C_MAG", "I3C Magnitude"));
                soList.Add(new SettingObject("I3C_ANGLE", "I3C Angle"));
                soList.Add(new SettingObject("I4A_MAG", "I4A Magnitude"));
                soList.Add(new SettingObject("I4A_ANGLE", "I4A Angle"));
                soList.Add(new SettingObject("I4B_MAG", "I4B Magnitude"));
                soList.Add(new SettingObject("I4B_ANGLE", "I4B Angle"));
                soList.Add(new SettingObject("I4C_MAG", "I4C Magnitude"));
                soList.Add(new SettingObject("I4C_ANGLE", "I4C Angle"));
                soList.Add(new SettingObject("I5A_MAG", "I5A Magnitude"));
                soList.Add(new SettingObject("I5A_ANGLE", "I5A Angle"));
                soList.Add(new SettingObject("I5B_MAG", "I5B Magnitude"));
                soList.Add(new SettingObject("I5B_ANGLE", "I5B Angle"));
                soList.Add(new SettingObject("I5C_MAG", "I5C Magnitude"));
                soList.Add(new SettingObject("I5C_ANGLE", "I5C Angle"));

                // These 18 entries sit at indices 40 to 57 whichever side of the version test
                // runs.
                if (Device.FileVersion == "403")
                {
                    soList.Add(new SettingObject("HVA_MAG", "HVIA Magnitude"));
                    soList.Add(new SettingObject("HVA_ANGLE", "HVIA Angle"));
                    soList.Add(new SettingObject("HVB_MAG", "HVIB Magnitude"));
                    soList.Add(new SettingObject("HVB_ANGLE", "HVIB Angle"));
                    soList.Add(new SettingObject("HVC_MAG", "HVIC Magnitude"));
                    soList.Add(new SettingObject("HVC_ANGLE", "HVIC Angle"));
                    soList.Add(new SettingObject("LVA_MAG", "LVIA Magnitude"));
                    soList.Add(new SettingObject("LVA_ANGLE", "LVIA Angle"));
                    soList.Add(new SettingObject("LVB_MAG", "LVIB Magnitude"));
                    soList.Add(new SettingObject("LVB_ANGLE", "LVIB Angle"));
                    soList.Add(new SettingObject("LVC_MAG", "LVIC Magnitude"));
                    soList.Add(new SettingObject("LVC_ANGLE", "LVIC Angle"));
                    soList.Add(new SettingObject("TVA_MAG", "TVIA Magnitude"));
                    soList.Add(new SettingObject("TVA_ANGLE", "TVIA Angle"));
                    soList.Add(new SettingObject("TVB_MAG", "TVIB Magnitude"));
                    soList.Add(new SettingObject("TVB_ANGLE", "TVIB Angle"));
                    soList.Add(new SettingObject("TVC_MAG", "TVIC Magnitude"));
                    soList.Add(new SettingObject("TVC_ANGLE", "TVIC Angle"));
                }
                else
                {
                    soList.Add(new SettingObject("HVA_MAG", "HVa Current Magnitude"));
                    soList.Add(new SettingObject("HVA_ANGLE", "HVa Current Angle"));
                    soList.Add(new SettingObject("HVB_MAG", "HVb Current Magnitude"));
                    soList.Add(new SettingObject("HVB_ANGLE", "HVb Current Angle"));
                    soList.Add(new SettingObject("HVC_MAG", "HVc Current Magnitude"));
                    soList.Add(new SettingObject("HVC_ANGLE", "HVc Current Angle"));
                    soList.Add(new SettingObject("LVA_MAG", "LVa Current Magnitude"));
                    soList.Add(new SettingObject("LVA_ANGLE", "LVa Current Angle"));
                    soList.Add(new SettingObject("LVB_MAG", "LVb Current Magnitude"));
                    soList.Add(new SettingObject("LVB_ANGLE", "LVb Current Angle"));
                    soList.Add(new SettingObject("LVC_MAG", "LVc Magnitude"));
                    soList.Add(new SettingObject("LVC_ANGLE", "LVc Angle"));
                    soList.Add(new SettingObject("TVA_MAG", "TVa Magnitude"));
                    soList.Add(new SettingObject("TVA_ANGLE", "TVa Angle"));
                    soList.Add(new SettingObject("TVB_MAG", "TVb Magnitude"));
                    soList.Add(new SettingObject("TVB_ANGLE", "TVb Angle"));
                    soList.Add(new SettingObject("TVC_MAG", "TVc Magnitude"));
                    soList.Add(new SettingObject("TVC_ANGLE", "TVc Angle"));
                }

                // The nine entries from IA_OPER to DC2 are identical in both versions and occupy
                // indices 58 to 66.
                soList.Add(new SettingObject("IA_OPER", "IA Operating"));
                soList.Add(new SettingObject("IB_OPER", "IB Operating"));
                soList.Add(new SettingObject("IC_OPER", "IC Operating"));
                soList.Add(new SettingObject("IA_RESTR", "IA Restraint"));
                soList.Add(new SettingObject("IB_RESTR", "IB Restraint"));
                soList.Add(new SettingObject("IC_RESTR", "IC Restraint"));
                soList.Add(new SettingObject("FREQ", "Frequency"));
                soList.Add(new SettingObject("DC1", "DC1"));
                soList.Add(new SettingObject("DC2", "DC2"));

                // This pair of branches fills indices 67 to 72.
                if (Device.FileVersion == "403")
                {
                    soList.Add(new SettingObject("HV_CURRENT", "49_HV Current"));
                    soList.Add(new SettingObject("LV_CURRENT", "49_LV Current"));
                    soList.Add(new SettingObject("TV_CURRENT", "49_TV Current"));
                    soList.Add(new SettingObject("AMB_TEMP", "Ambient Temp."));
                    soList.Add(new SettingObject("TOP_OIL_TEMP", "Top Oil Temp."));
                    soList.Add(new SettingObject("HOTSPOT_TEMP", "Hot Spot Temp."));
                }
                else
                {
                    soList.Add(new SettingObject("HV_CURRENT", "HV Current"));
                    soList.Add(new SettingObject("LV_CURRENT", "LV Current"));
                    soList.Add(new SettingObject("TV_CURRENT", "TV Current"));
                    soList.Add(new SettingObject("AMB_TEMP", "Ambient Tempreture"));
                    soList.Add(new SettingObject("TOP_OIL_TEMP", "Top Oil Tempreture"));
                    soList.Add(new SettingObject("HOTSPOT_TEMP", "Hot Spot Tempreture"));
                }
                // LOSS_OF_LIFE is at index 73 in every 4000 version, between the temperature and
                // current group and the nine entries at 74 to 82.
                soList.Add(new SettingObject("LOSS_OF_LIFE", "Loss of Life"));

                // This pair of branches fills indices 74 to 82, which ends the list at 83 entries
                // for versions other than 403.
                if (Device.FileVersion == "403")
                {
                    soList.Add(new SettingObject("PICKUP_LEVEL", "Deice 51 Pickup Level"));
                    soList.Add(new SettingObject("THD", "T.H.D"));
                    soList.Add(new SettingObject("TOEWS_MTOTRIP", "Min. to Trip"));
                    soList.Add(new SettingObject("AUX_PARAM", "Self Check Fail"));
                    soList.Add(new SettingObject("I2TA_ACCUM", "IA*IA*t Accum."));
                    soList.Add(new SettingObject("I2TB_ACCUM", "IB*IB*t Accum."));
                    soList.Add(new SettingObject("I2TC_ACCUM", "IC*IC*t Accum."));
                    soList.Add(new SettingObject("THRUFLT_COUNT", "Through Fault Count"));
                    soList.Add(new SettingObject("ACTIVE_SG", "Active Setting Group"));
                }
                else
                {
                    soList.Add(new SettingObject("PICKUP_LEVEL", "51 Pickup Level"));
                    soList.Add(new SettingObject("THD", "THD"));
                    soList.Add(new SettingObject("TOEWS_MTOTRIP", "TOEWS Minutes to trip"));
                    soList.Add(new SettingObject("AUX_PARAM", "Self Check Fail Parameter"));
                    soList.Add(new SettingObject("I2TA_ACCUM", "Accumulated IA*IA*t Accum."));
                    soList.Add(new SettingObject("I2TB_ACCUM", "Accumulated IB*IB*t Accum."));
                    soList.Add(new SettingObject("I2TC_ACCUM", "Accumulated IC*IC*t Accum."));
                    soList.Add(new SettingObject("THRUFLT_COUNT", "Accumulated Through Fault Count"));
                    soList.Add(new SettingObject("ACTIVE_SG", "Active Setting Group Number"));
                }
                // Only version 403 appends these 81 further entries, at indices 83 to 163,
                // bringing the 4000 list to 164. AI_MAP3 to AI_MAP5 therefore receive labels only
                // for that version, and AI_MAP5 (offset 160) gets just 4.
                if (Device.FileVersion == "403")
                {
                    soList.Add(new SettingObject("S", "S"));
                    soList.Add(new SettingObject("PF", "PF"));
                    soList.Add(new SettingObject("V_ZERO", "Voltage (V0)"));
                    soList.Add(new SettingObject("V_NEG", "Voltage (V2)"));
                    soList.Add(new SettingObject("I1_ZERO", "I1 zero"));
                    soList.Add(new SettingObject("I1_NEG", "I1 neg"));
                    soList.Add(new SettingObject("I2_POS", "I2 pos"));
                    soList.Add(new SettingObject("I2_ZERO", "I2 zero"));
                    soList.Add(new SettingObject("I2_NEG", "I2 neg"));
                    soList.Add(new SettingObject("I3_POS", "I3 pos"));
                    soList.Add(new SettingObject("I3_ZERO", "I3 zero"));
                    soList.Add(new SettingObject("I3_NEG", "I3 neg"));
                    soList.Add(new SettingObject("I4_POS", "I4 pos"));
                    soList.Add(new SettingObject("I4_ZERO", "I4 zero"));
                    soList.Add(new SettingObject("I4_NEG", "I4 neg"));
                    soList.Add(new SettingObject("I5_POS", "I5 pos"));
                    soList.Add(new SettingObject("I5_ZERO", "I5 zero"));
                    soList.Add(new SettingObject("I5_NEG", "I5 neg"));

                    // The six 3I0 and six REF entries occupy indices 101 to 112 for version 403.
                    soList.Add(new SettingObject("HV_3I0_MAG", "HV 3I0 Magnitude"));
                    soList.Add(new SettingObject("HV_3I0_ANG", "HV 3I0 Angle"));
                    soList.Add(new SettingObject("LV_3I0_MAG", "LV 3I0 Magnitude"));
                    soList.Add(new SettingObject("LV_3I0_ANG", "LV 3I0 Angle"));
                    soList.Add(new SettingObject("TV_3I0_MAG", "TV 3I0 Magnitude"));
                    soList.Add(new SettingObject("TV_3I0_ANG", "TV 3I0 Angle"));
                    soList.Add(new SettingObject("HV_REF_IO", "HV REF IO"));
                    soList.Add(new SettingObject("LV_REF_IO", "LV REF IO"));
                    soList.Add(new SettingObject("TV_REF_IO", "TV REF IO"));
                    soList.Add(new SettingObject("HV_REF_IR", "HV REF IR"));
                    soList.Add(new SettingObject("LV_REF_IR", "LV REF IR"));
                    soList.Add(new SettingObject("TV_REF_IR", "TV REF IR"));

                    // Harmonic entries follow a fixed order: second harmonic for the HV, LV and TV
                    // groups by phase, then second harmonic for I1 to I5, then fifth harmonic for
                    // I1 to I5, each by phase A, B and C.
                    soList.Add(new SettingObject("IAHV_2ND_HARM_MAG", "HV IA 2nd Harm Mag"));
                    soList.Add(new SettingObject("IBHV_2ND_HARM_MAG", "HV IB 2nd Harm Mag"));
                    soList.Add(new SettingObject("ICHV_2ND_HARM_MAG", "HV IC 2nd Harm Mag"));
                    soList.Add(new SettingObject("IALV_2ND_HARM_MAG", "LV IA 2nd Harm Mag"));
                    soList.Add(new SettingObject("IBLV_2ND_HARM_MAG", "LV IB 2nd Harm Mag"));
                    soList.Add(new SettingObject("ICLV_2ND_HARM_MAG", "LV IC 2nd Harm Mag"));
                    soList.Add(new SettingObject("IATV_2ND_HARM_MAG", "TV IA 2nd Harm Mag"));
                    soList.Add(new SettingObject("IBTV_2ND_HARM_MAG", "TV IB 2nd Harm Mag"));
                    soList.Add(new SettingObject("ICTV_2ND_HARM_MAG", "TV IC 2nd Harm Mag"));

                    soList.Add(new SettingObject("I1A_2ND_HARM_MAG", "I1A 2nd Harm Mag"));
                    soList.Add(new SettingObject("I1B_2ND_HARM_MAG", "I1B 2nd Harm Mag"));
                    soList.Add(new SettingObject("I1C_2ND_HARM_MAG", "I1C 2nd Harm Mag"));
                    soList.Add(new SettingObject("I2A_2ND_HARM_MAG", "I2A 2nd Harm Mag"));
                    soList.Add(new SettingObject("I2B_2ND_HARM_MAG", "I2B 2nd Harm Mag"));
                    soList.Add(new SettingObject("I2C_2ND_HARM_MAG", "I2C 2nd Harm Mag"));
                    soList.Add(new SettingObject("I3A_2ND_HARM_MAG", "I3A 2nd Harm Mag"));
                    soList.Add(new SettingObject("I3B_2ND_HARM_MAG", "I3B 2nd Harm Mag"));
                    soList.Add(new SettingObject("I3C_2ND_HARM_MAG", "I3C 2nd Harm Mag"));
                    soList.Add(new SettingObject("I4A_2ND_HARM_MAG", "I4A 2nd Harm Mag"));
                    soList.Add(new SettingObject("I4B_2ND_HARM_MAG", "I4B 2nd Harm Mag"));
                    soList.Add(new SettingObject("I4C_2ND_HARM_MAG", "I4C 2nd Harm Mag"));
                    soList.Add(new SettingObject("I5A_2ND_HARM_MAG", "I5A 2nd Harm Mag"));
                    soList.Add(new SettingObject("I5B_2ND_HARM_MAG", "I5B 2nd Harm Mag"));
                    soList.Add(new SettingObject("I5C_2ND_HARM_MAG", "I5C 2nd Harm Mag"));
                    soList.Add(new SettingObject("I1A_5TH_HARM_MAG", "I1A 5th Harm Mag"));
                    soList.Add(new SettingObject("I1B_5TH_HARM_MAG", "I1B 5th Harm Mag"));
                    soList.Add(new SettingObject("I1C_5TH_HARM_MAG", "I1C 5th Harm Mag"));
                    soList.Add(new SettingObject("I2A_5TH_HARM_MAG", "I2A 5th Harm Mag"));
                    soList.Add(new SettingObject("I2B_5TH_HARM_MAG", "I2B 5th Harm Mag"));
                    soList.Add(new SettingObject("I2C_5TH_HARM_MAG", "I2C 5th Harm Mag"));
                    soList.Add(new SettingObject("I3A_5TH_HARM_MAG", "I3A 5th Harm Mag"));
                    soList.Add(new SettingObject("I3B_5TH_HARM_MAG", "I3B 5th Harm Mag"));
                    soList.Add(new SettingObject("I3C_5TH_HARM_MAG", "I3C 5th Harm Mag"));
                    soList.Add(new SettingObject("I4A_5TH_HARM_MAG", "I4A 5th Harm Mag"));
                    soList.Add(new SettingObject("I4B_5TH_HARM_MAG", "I4B 5th Harm Mag"));
                    soList.Add(new SettingObject("I4C_5TH_HARM_MAG", "I4C 5th Harm Mag"));
                    soList.Add(new SettingObject("I5A_5TH_HARM_MAG", "I5A 5th Harm Mag"));
                    soList.Add(new SettingObject("I5B_5TH_HARM_MAG", "I5B 5th Harm Mag"));
                    soList.Add(new SettingObject("I5C_5TH_HARM_MAG", "I5C 5th Harm Mag"));
                    // The twelve per-phase P, Q, S and PF entries close the version 403 list at
                    // indices 152 to 163.
                    soList.Add(new SettingObject("PA", "P PhA"));
                    soList.Add(new SettingObject("PB", "P PhB"));
                    soList.Add(new SettingObject("PC", "P PhC"));
                    soList.Add(new SettingObject("QA", "Q PhA"));
                    soList.Add(new SettingObject("QB", "Q PhB"));
                    soList.Add(new SettingObject("QC", "Q PhC"));
                    soList.Add(new SettingObject("SA", "S PhA"));
                    soList.Add(new SettingObject("SB", "S PhB"));
                    soList.Add(new SettingObject("SC", "S PhC"));
                    soList.Add(new SettingObject("PFA", "PF PhA"));
                    soList.Add(new SettingObject("PFB", "PF PhB"));
                    soList.Add(new SettingObject("PFC", "PF PhC"));
                }
            }
            #endregion

            // For 4500
            #region "4500"
            else if (Device.FileType == "4500")
            {
                // The 4500 list opens with V1, V2 and VOPEN magnitude and angle pairs at indices 0
                // to 13. Its indices therefore do not line up with the 4000 list even where names
                // repeat: I1A_MAG is index 14 here and index 10 there.
                soList.Add(new SettingObject("V1A_MAG", "V1a Magnitude"));
                soList.Add(new SettingObject("V1A_ANGLE", "V1a Angle"));
                soList.Add(new SettingObject("V1B_MAG", "V1b Magnitude"));
                soList.Add(new SettingObject("V1B_ANGLE", "V1b Angle"));
                soList.Add(new SettingObject("V1C_MAG", "V1c Magnitude"));
                soList.Add(new SettingObject("V1C_ANGLE", "V1c Angle"));
                soList.Add(new SettingObject("V2A_MAG", "V2a Magnitude"));
                soList.Add(new SettingObject("V2A_ANGLE", "V2a Angle"));
                soList.Add(new SettingObject("V2B_MAG", "V2b Magnitude"));
                soList.Add(new SettingObject("V2B_ANGLE", "V2b Angle"));
                soList.Add(new SettingObject("V2C_MAG", "V2c Magnitude"));
                soList.Add(new SettingObject("V2C_ANGLE", "V2c Angle"));
                soList.Add(new SettingObject("VOPEN_MAG", "VG Magnitude"));
                soList.Add(new SettingObject("VOPEN_ANGLE", "VG Angle"));
                soList.Add(new SettingObject("I1A_MAG", "I1a Magnitude"));
                soList.Add(new SettingObject("I1A_ANGLE", "I1a Angle"));
                soList.Add(new SettingObject("I1B_MAG", "I1b Magnitude"));
                soList.Add(new SettingObject("I1B_ANGLE", "I1b Angle"));
                soList.Add(new SettingObject("I1C_MAG", "I1c Magnitude"));
                soList.Add(new SettingObject("I1C_ANGLE", "I1c Angle"));
                soList.Add(new SettingObject("I2A_MAG", "I2a Magnitude"));
                soList.Add(new SettingObject("I2A_ANGLE", "I2a Angle"));
                soList.Add(new SettingObject("I2B_MAG", "I2b Magnitude"));
                soList.Add(new SettingObject("I2B_ANGLE", "I2b Angle"));
                soList.Add(new SettingObject("I2C_MAG", "I2c Magnitude"));
                soList.Add(new SettingObject("I2C_ANGLE", "I2c Angle"));
                soList.Add(new SettingObject("I3A_MAG", "I3a Magnitude"));
                soList.Add(new SettingObject("I3A_ANGLE", "I3a Angle"));
                soList.Add(new SettingObject("I3B_MAG", "I3b Magnitude"));
                soList.Add(new SettingObject("I3B_ANGLE", "I3b Angle"));
                soList.Add(new SettingObject("I3C_MAG", "I3c Magnitude"));
                soList.Add(new SettingObject("I3C_ANGLE", "I3c Angle"));
                // The IN1 and IN2 pairs take indices 32 to 35, and the IHV, ILV and ITV groups
                // that follow take 36 to 53.
                soList.Add(new SettingObject("IN1_MAG", "IN1 Magnitude"));
                soList.Add(new SettingObject("IN1_ANGLE", "IN1 Angle"));
                soList.Add(new SettingObject("IN2_MAG", "IN2 Magnitude"));
                soList.Add(new SettingObject("IN2_ANGLE", "IN2 Angle"));
                soList.Add(new SettingObject("IHVA_MAG", "IHVA Magnitude"));
                soList.Add(new SettingObject("IHVA_ANGLE", "IHVA Angle"));
                soList.Add(new SettingObject("IHVB_MAG", "IHVB Magnitude"));
                soList.Add(new SettingObject("IHVB_ANGLE", "IHVB Angle"));
                soList.Add(new SettingObject("IHVC_MAG", "IHVC Magnitude"));
                soList.Add(new SettingObject("IHVC_ANGLE", "IHVC Angle"));
                soList.Add(new SettingObject("ILVA_MAG", "ILVA Magnitude"));
                soList.Add(new SettingObject("ILVA_ANGLE", "ILVA Angle"));
                soList.Add(new SettingObject("ILVB_MAG", "ILVB Magnitude"));
                soList.Add(new SettingObject("ILVB_ANGLE", "ILVB Angle"));
                soList.Add(new SettingObject("ILVC_MAG", "ILVC Magnitude"));
                soList.Add(new SettingObject("ILVC_ANGLE", "ILVC Angle"));
                soList.Add(new SettingObject("ITVA_MAG", "ITVA Magnitude"));
                soList.Add(new SettingObject("ITVA_ANGLE", "ITVA Angle"));
                soList.Add(new SettingObject("ITVB_MAG", "ITVB Magnitude"));
                soList.Add(new SettingObject("ITVB_ANGLE", "ITVB Angle"));
                soList.Add(new SettingObject("ITVC_MAG", "ITVC Magnitude"));
                soList.Add(new SettingObject("ITVC_ANGLE", "ITVC Angle"));
                soList.Add(new SettingObject("IA_OPER", "IA Operating"));
                soList.Add(new SettingObject("IB_OPER", "IB Operating"));
                soList.Add(new SettingObject("IC_OPER", "IC Operating"));
                soList.Add(new SettingObject("IA_RESTR", "IA Restraint"));
                soList.Add(new SettingObject("IB_RESTR", "IB Restraint"));
                soList.Add(new SettingObject("IC_RESTR", "IC Restraint"));
                // Two frequency entries at indices 60 and 61 stand where the 4000 list has the
                // single FREQ entry, so later indices differ between the file types.
                soList.Add(new SettingObject("MAIN_FREQ", "V1 Frequency"));
                soList.Add(new SettingObject("AUX_FREQ", "V2 Frequency"));
                soList.Add(new SettingObject("HV_CURRENT", "49_HV Current"));
                soList.Add(new SettingObject("LV_CURRENT", "49_LV Current"));
                soList.Add(new SettingObject("TV_CURRENT", "49_TV Current"));
                soList.Add(new SettingObject("THD", "T.H.D"));
                soList.Add(new SettingObject("SELFCHECKFAIL", "Self Check Fail"));
                soList.Add(new SettingObject("I2TA_ACCUM", "IA*IA*t Accum."));
                soList.Add(new SettingObject("I2TB_ACCUM", "IB*IB*t Accum."));
                soList.Add(new SettingObject("I2TC_ACCUM", "IC*IC*t Accum."));
                soList.Add(new SettingObject("THRUFLT_COUNT", "Through Fault Count"));
                soList.Add(new SettingObject("ACTIVE_SG", "Active Setting Group"));
                // P, Q, S and PF take indices 72 to 75, and the fifteen sequence entries after
                // them take 76 to 90.
                soList.Add(new SettingObject("INST_WATTS", "P"));
                soList.Add(new SettingObject("INST_VARS", "Q"));
                soList.Add(new SettingObject("S", "S"));
                soList.Add(new SettingObject("PF", "PF"));
                soList.Add(new SettingObject("V1_POS", "V1 pos"));
                soList.Add(new SettingObject("V1_ZERO", "V1 zero"));
                soList.Add(new SettingObject("V1_NEG", "V1 neg"));
                soList.Add(new SettingObject("V2_POS", "V2 pos"));
                soList.Add(new SettingObject("V2_ZERO", "V2 zero"));
                soList.Add(new SettingObject("V2_NEG", "V2 neg"));
                soList.Add(new SettingObject("I1_POS", "I1 pos"));
                soList.Add(new SettingObject("I1_NEG", "I1 neg"));
                soList.Add(new SettingObject("I1_ZERO", "I1 zero"));
                soList.Add(new SettingObject("I2_POS", "I2 pos"));
                soList.Add(new SettingObject("I2_NEG", "I2 neg"));
                soList.Add(new SettingObject("I2_ZERO", "I2 zero"));
                soList.Add(new SettingObject("I3_POS", "I3 pos"));
                soList.Add(new SettingObject("I3_NEG", "I3 neg"));
                soList.Add(new SettingObject("I3_ZERO", "I3 zero"));

                // This 4500 list has eight 3I0 and REF entries, with no TV variants, at indices 91
                // to 98, against twelve in the 4000 version 403 list.
                soList.Add(new SettingObject("HV_3I0_MAG", "HV 3I0 Magnitude"));
                soList.Add(new SettingObject("HV_3I0_ANG", "HV 3I0 Angle"));
                soList.Add(new SettingObject("LV_3I0_MAG", "LV 3I0 Magnitude"));
                soList.Add(new SettingObject("LV_3I0_ANG", "LV 3I0 Angle"));
                soList.Add(new SettingObject("HV_REF_IO", "HV REF IO"));
                soList.Add(new SettingObject("LV_REF_IO", "LV REF IO"));
                soList.Add(new SettingObject("HV_REF_IR", "HV REF IR"));
                soList.Add(new SettingObject("LV_REF_IR", "LV REF IR"));

                soList.Add(new SettingObject("IAHV_2ND_HARM_MAG", "HV IA 2nd Harm Mag"));
                soList.Add(new SettingObject("IBHV_2ND_HARM_MAG", "HV IB 2nd Harm Mag"));
                soList.Add(new SettingObject("ICHV_2ND_HARM_MAG", "HV IC 2nd Harm Mag"));
                soList.Add(new SettingObject("IALV_2ND_HARM_MAG", "LV IA 2nd Harm Mag"));
                soList.Add(new SettingObject("IBLV_2ND_HARM_MAG", "LV IB 2nd Harm Mag"));
                soList.Add(new SettingObject("ICLV_2ND_HARM_MAG", "LV IC 2nd Harm Mag"));
                soList.Add(new SettingObject("IATV_2ND_HARM_MAG", "TV IA 2nd Harm Mag"));
                soList.Add(new SettingObject("IBTV_2ND_HARM_MAG", "TV IB 2nd Harm Mag"));
                soList.Add(new SettingObject("ICTV_2ND_HARM_MAG", "TV IC 2nd Harm Mag"));

                // Second and fifth harmonic entries here cover I1 to I3 only, at indices 108 to
                // 125, so this block is shorter than in the 4000 list.
                soList.Add(new SettingObject("I1A_2ND_HARM_MAG", "I1a 2nd Harm Mag"));
                soList.Add(new SettingObject("I1B_2ND_HARM_MAG", "I1b 2nd Harm Mag"));
                soList.Add(new SettingObject("I1C_2ND_HARM_MAG", "I1c 2nd Harm Mag"));
                soList.Add(new SettingObject("I2A_2ND_HARM_MAG", "I2a 2nd Harm Mag"));
                soList.Add(new SettingObject("I2B_2ND_HARM_MAG", "I2b 2nd Harm Mag"));
                soList.Add(new SettingObject("I2C_2ND_HARM_MAG", "I2c 2nd Harm Mag"));
                soList.Add(new SettingObject("I3A_2ND_HARM_MAG", "I3a 2nd Harm Mag"));
                soList.Add(new SettingObject("I3B_2ND_HARM_MAG", "I3b 2nd Harm Mag"));
                soList.Add(new SettingObject("I3C_2ND_HARM_MAG", "I3c 2nd Harm Mag"));
                soList.Add(new SettingObject("I1A_5TH_HARM_MAG", "I1a 5th Harm Mag"));
                soList.Add(new SettingObject("I1B_5TH_HARM_MAG", "I1b 5th Harm Mag"));
                soList.Add(new SettingObject("I1C_5TH_HARM_MAG", "I1c 5th Harm Mag"));
                soList.Add(new SettingObject("I2A_5TH_HARM_MAG", "I2a 5th Harm Mag"));
                soList.Add(new SettingObject("I2B_5TH_HARM_MAG", "I2b 5th Harm Mag"));
                soList.Add(new SettingObject("I2C_5TH_HARM_MAG", "I2c 5th Harm Mag"));
                soList.Add(new SettingObject("I3A_5TH_HARM_MAG", "I3a 5th Harm Mag"));
                soList.Add(new SettingObject("I3B_5TH_HARM_MAG", "I3b 5th Harm Mag"));
                soList.Add(new SettingObject("I3C_5TH_HARM_MAG", "I3c 5th Harm Mag"));

                // The per-phase entries at indices 126 to 137 close the list for version 601.
                soList.Add(new SettingObject("PA", "Pa"));
                soList.Add(new SettingObject("PB", "Pb"));
                soList.Add(new SettingObject("PC", "Pc"));
                soList.Add(new SettingObject("QA", "Qa"));
                soList.Add(new SettingObject("QB", "Qb"));
                soList.Add(new SettingObject("QC", "Qc"));
                soList.Add(new SettingObject("SA", "Sa"));
                soList.Add(new SettingObject("SB", "Sb"));
                soList.Add(new SettingObject("SC", "Sc"));
                soList.Add(new SettingObject("PFA", "PFa"));
                soList.Add(new SettingObject("PFB", "PFb"));
                soList.Add(new SettingObject("PFC", "PFc"));

                // Any version other than exactly 601 appends twelve magnitude and angle entries
                // from V1AB to V2CA at indices 138 to 149, giving 150 in all. AI_MAP4 then gets 22
                // labels, and AI_MAP5 still gets none.
                if (Device.FileVersion != "601")
                {
                    soList.Add(new SettingObject("V1AB_M", "V1ab Magnitude"));
                    soList.Add(new SettingObject("V1AB_A", "V1ab Angle"));
                    soList.Add(new SettingObject("V1BC_M", "V1bc Magnitude"));
                    soList.Add(new SettingObject("V1BC_A", "V1bc Angle"));
                    soList.Add(new SettingObject("V1CA_M", "V1ca Magnitude"));
                    soList.Add(new SettingObject("V1CA_A", "V1ca Angle"));
                    soList.Add(new SettingObject("V2AB_M", "V2ab Magnitude"));
                    soList.Add(new SettingObject("V2AB_A", "V2ab Angle"));
                    soList.Add(new SettingObject("V2BC_M", "V2bc Magnitude"));
                    soList.Add(new SettingObject("V2BC_A", "V2bc Angle"));
                    soList.Add(new SettingObject("V2CA_M", "V2ca Magnitude"));
                    soList.Add(new SettingObject("V2CA_A", "V2ca Angle"));
                }

            }
            #endregion
            return soList;
        }

        /// <summary>
        /// Builds the ordered binary-output label list. Each entry is made from two identical
        /// strings. Its length depends on Device.vVI.Count and, for 4000, on Device.vOutput.Count,
        /// both read at call time. Any FileType other than 4000 or 4500 gives an empty list, so BO
        /// maps then write no params.
        /// </summary>
        private static List<ISettingObject> FillDataListBO()
        {
            List<ISettingObject> soList = new List<ISettingObject>();
            #region "4500"
            if (Device.FileType == "4500")
            {
                //////////////////////////////////////////////////
                //                                              //
                //              EDW_43BO_v305C_20091119         //
                //                                              //
                //////////////////////////////////////////////////

                for (int i = 1; i <= Device.vVI.Count; i++)
                {
                    soList.Add(new SettingObject("Virtual Input " + i.ToString(), "Virtual Input " + i.ToString()));
                }
                soList.Add(new SettingObject("Relay Inoperative", "Relay Inoperative"));
                for (int i = 2; i <= 32; i++)
                {
                    soList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));
                }
            }
            #endregion

            #region "4000"
            else if (Device.FileType == "4000")
            {
                //////////////////////////////////////////////////
                //                                              //
                //              EDW_40BO_v212C_20022016         //
                //                                              //
                //////////////////////////////////////////////////

                if (Device.vOutput.Count >= 14)
                {
                    for (int i = 1; i <= 14; i++)
                    {
                        soList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));
                    }
                    for (int i = 1; i <= Device.vVI.Count; i++)
                    {
                        soList.Add(new SettingObject("Virtual Input " + i.ToString(), "Virtual Input " + i.ToString()));
                    }
                    // With exactly 14 outputs this loop starts at 15 and runs zero times, so the
                    // list ends with the virtual inputs.
                    for (int i = 15; i <= Device.vOutput.Count; i++)
                    {
                        soList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));
                    }
                }
                else
                {
                    // With fewer than 14 outputs, the inclusive bound gives Count contacts, so 10
                    // outputs produce contacts 1 to 10.
                    for (int i = 1; i <= Device.vOutput.Count; i++)
                    {
                        soList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));
                    }
                    // Here the virtual inputs follow the contacts directly, so their indices shift
                    // with the output count. With 10 outputs, Virtual Input 1 sits at index 10.
                    for (int i = 1; i <= Device.vVI.Count; i++)
                    {
                        soList.Add(new SettingObject("Virtual Input " + i.ToString(), "Virtual Input " + i.ToString()));
                    }
                }


            }
            #endregion
            return soList;
        }

        /// <summary>
        /// Builds the ordered binary-input label list. Unlike the other two lists it is never
        /// empty: the virtual inputs, the three 87 entries, the nine 51 and 50 entries and the
        /// final else branch are added for any FileType. A type other than 4000 or 4500 therefore
        /// gets the same tail as 4000, without the nine leading external inputs.
        /// </summary>
        private static List<ISettingObject> FillDataListBI()
        {
            List<ISettingObject> soList = new List<ISettingObject>();

            // These two entries come before the external inputs, so for 4500 External Input 1 sits
            // at index 2, whereas for 4000 it is at index 0.
            if (Device.FileType == "4500")
            {
                //////////////////////////////////////////////////
                //                                              //
                //              EDW_43BI_v306C_20100726         //
                //                                              //
                //////////////////////////////////////////////////

                soList.Add(new SettingObject("Self Check fail", "Self Check fail"));
                soList.Add(new SettingObject("TimeSync Loss", "TimeSync Loss"));
            }

            // The external input counts are fixed: 9 for 4000 and 24 for 4500. The remaining 4000
            // external inputs, 10 to 20, appear much later in the tail.
            if (Device.FileType == "4000")
            {
                //////////////////////////////////////////////////
                //                                              //
                //              EDW_40BI_v212C_20022016         //
                //                                              //
                //////////////////////////////////////////////////
                for (int i = 1; i <= 9; i++)
                {
                    soList.Add(new SettingObject("External Input " + i.ToString(), "External Input " + i.ToString()));
                }
            }
            else if (Device.FileType == "4500")
            {
                //////////////////////////////////////////////////
                //                                              //
                //              EDW_43BI_v306C_20100726         //
                //                                              //
                //////////////////////////////////////////////////
                for (int i = 1; i <= 24; i++)
                {
                    soList.Add(new SettingObject("External Input " + i.ToString(), "External Input " + i.ToString()));
                }
            }

            // Virtual inputs are added for every FileType. Their count shifts the index of
            // everything after them, so a change in Device.vVI.Count changes the label of every
            // later flag in the BI maps.
            for (int i = 1; i <= Device.vVI.Count; i++)
            {
                soList.Add(new SettingObject("Virtual Input " + i.ToString(), "Virtual Input " + i.ToString()));
            }

            // Only 4500 takes its ProLogic entries from the Device.vPLogic count. The 4000 tail
            // instead adds ProLogic 1 to 24 by fixed name, whatever that count is.
            if (Device.FileType == "4500")
            {
                for (int i = 1; i <= Device.vPLogic.Count; i++)
                {
                    soList.Add(new SettingObject("ProLogic " + i.ToString(), "ProLogic " + i.ToString()));
                }
            }
            // These three entries are common to all types and sit right after the virtual inputs,
            // or after the ProLogic entries for 4500.
            soList.Add(new SettingObject("87 Trip", "87 Trip"));
            soList.Add(new SettingObject("87 Restraint", "87 Restraint"));
            soList.Add(new SettingObject("87 Unrestrained", "87 Unrestrained"));
            // 4500 inserts 22 entries here, between the 87 entries and the 51 and 50 group.
            if (Device.FileType == "4500")
            {
                soList.Add(new SettingObject("87N-HV Trip", "87N-HV Trip"));
                soList.Add(new SettingObject("87N-LV Trip", "87N-LV Trip"));
                soList.Add(new SettingObject("49-1 Operates", "49-1 Operates"));
                soList.Add(new SettingObject("49-2 Operates", "49-2 Operates"));
                soList.Add(new SettingObject("49-3 Operates", "49-3 Operates"));
                soList.Add(new SettingObject("49-4 Operates", "49-4 Operates"));
                soList.Add(new SettingObject("49-5 Operates", "49-5 Operates"));
                soList.Add(new SettingObject("49-6 Operates", "49-6 Operates"));
                soList.Add(new SettingObject("49-7 Operates", "49-7 Operates"));
                soList.Add(new SettingObject("49-8 Operates", "49-8 Operates"));
                soList.Add(new SettingObject("49-9 Operates", "49-9 Operates"));
                soList.Add(new SettingObject("49-10 Operates", "49-10 Operates"));
                soList.Add(new SettingObject("49-11 Operates", "49-11 Operates"));
                soList.Add(new SettingObject("49-12 Operates", "49-12 Operates"));
                soList.Add(new SettingObject("24 V1 INV Trip", "24 V1 INV Trip"));
                soList.Add(new SettingObject("24 V1 INV Alarm", "24 V1 INV Alarm"));
                soList.Add(new SettingObject("24 V1 DEF-1 Trip", "24 V1 DEF-1 Trip"));
                soList.Add(new SettingObject("24 V1 DEF-2 Trip", "24 V1 DEF-2 Trip"));
                soList.Add(new SettingObject("24 V2 INV Trip", "24 V2 INV Trip"));
                soList.Add(new SettingObject("24 V2 INV Alarm", "24 V2 INV Alarm"));
                soList.Add(new SettingObject("24 V2 DEF-1 Trip", "24 V2 DEF-1 Trip"));
                soList.Add(new SettingObject("24 V2 DEF-2 Trip", "24 V2 DEF-2 Trip"));
            }
            // The nine 51 and 50 entries are shared by all types. The list then splits into a 4500
            // branch and a branch for every other type.
            soList.Add(new SettingObject("51 HV Trip", "51 HV Trip"));
            soList.Add(new SettingObject("51 HV Alarm", "51 HV Alarm"));
            soList.Add(new SettingObject("50-HV Trip", "50-HV Trip"));
            soList.Add(new SettingObject("51-LV Trip", "51-LV Trip"));
            soList.Add(new SettingObject("51-LV Alarm", "51-LV Alarm"));
            soList.Add(new SettingObject("50-LV Trip", "50-LV Trip"));
            soList.Add(new SettingObject("51-TV Trip", "51-TV Trip"));
            soList.Add(new SettingObject("51-TV Alarm", "51-TV Alarm"));
            soList.Add(new SettingObject("50-TV Trip", "50-TV Trip"));
            if (Device.FileType == "4500")
            {
                // For 4500 this branch adds 136 entries that every version shares, ending with
                // Relay Inoperative and Output Contact 2 to 32. Counting all fixed entries from
                // the start gives 196, plus the virtual input and ProLogic counts.
                soList.Add(new SettingObject("51G-HV Trip", "51G-HV Trip"));
                soList.Add(new SettingObject("51G-HV Alarm", "51G-HV Alarm"));
                soList.Add(new SettingObject("50G-HV Trip", "50G-HV Trip"));
                soList.Add(new SettingObject("51G-LV Trip", "51G-LV Trip"));
                soList.Add(new SettingObject("51G-LV Alarm", "51G-LV Alarm"));
                soList.Add(new SettingObject("50G-LV Trip", "50G-LV Trip"));
                soList.Add(new SettingObject("67HV Trip", "67HV Trip"));
                soList.Add(new SettingObject("67HV Alarm", "67HV Alarm"));
                soList.Add(new SettingObject("67 HV Direction", "67 HV Direction"));
                soList.Add(new SettingObject("67N HV Trip", "67N HV Trip"));
                soList.Add(new SettingObject("67N HV Alarm", "67N HV Alarm"));
                soList.Add(new SettingObject("67N HV Direction", "67N HV Direction"));
                soList.Add(new SettingObject("67 LV Trip", "67 LV Trip"));
                soList.Add(new SettingObject("67 LV Alarm", "67 LV Alarm"));
                soList.Add(new SettingObject("67 LV Direction", "67 LV Direction"));
                soList.Add(new SettingObject("67N LV Trip", "67N LV Trip"));
                soList.Add(new SettingObject("67N LV Alarm", "67N LV Alarm"));
                soList.Add(new SettingObject("67N LV Direction", "67N LV Direction"));
                soList.Add(new SettingObject("59N V1 Trip", "59N V1 Trip"));
                soList.Add(new SettingObject("59N V1 Alarm", "59N V1 Alarm"));
                soList.Add(new SettingObject("59N V2 Trip", "59N V2 Trip"));
                soList.Add(new SettingObject("59N V2 Alarm", "59N V2 Alarm"));
                soList.Add(new SettingObject("59G-1 Trip", "59G-1 Trip"));
                soList.Add(new SettingObject("59G-2 Trip", "59G-2 Trip"));
                soList.Add(new SettingObject("59 V1-1 Trip", "59 V1-1 Trip"));
                soList.Add(new SettingObject("59 V1-2 Trip", "59 V1-2 Trip"));
                soList.Add(new SettingObject("59 V2-1 Trip", "59 V2-1 Trip"));
                soList.Add(new SettingObject("59 V2-2 Trip", "59 V2-2 Trip"));
                soList.Add(new SettingObject("27 V1-1 Trip", "27 V1-1 Trip"));
                soList.Add(new SettingObject("27 V1-2 Trip", "27 V1-2 Trip"));
                soList.Add(new SettingObject("27 V2-1 Trip", "27 V2-1 Trip"));
                soList.Add(new SettingObject("27 V2-2 Trip", "27 V2-2 Trip"));
                soList.Add(new SettingObject("50BF-Input1 Trip1", "50BF-Input1 Trip1"));
                soList.Add(new SettingObject("50BF-Input1 Trip2", "50BF-Input1 Trip2"));
                soList.Add(new SettingObject("50BF-Input2 Trip1", "50BF-Input2 Trip1"));
                soList.Add(new SettingObject("50BF-Input2 Trip2", "50BF-Input2 Trip2"));
                soList.Add(new SettingObject("50BF-Input3 Trip1", "50BF-Input3 Trip1"));
                soList.Add(new SettingObject("50BF-Input3 Trip2", "50BF-Input3 Trip2"));
                soList.Add(new SettingObject("50BF Initiated-HV", "50BF Initiated-HV"));
                soList.Add(new SettingObject("50BF Initiated-LV", "50BF Initiated-LV"));
                soList.Add(new SettingObject("50BF Initiated-TV", "50BF Initiated-TV"));
                soList.Add(new SettingObject("81 V1-1 Trip", "81 V1-1 Trip"));
                soList.Add(new SettingObject("81 V1-2 Trip", "81 V1-2 Trip"));
                soList.Add(new SettingObject("81 V1-3 Trip", "81 V1-3 Trip"));
                soList.Add(new SettingObject("81 V1-4 Trip", "81 V1-4 Trip"));
                soList.Add(new SettingObject("81 V2-1 Trip", "81 V2-1 Trip"));
                soList.Add(new SettingObject("81 V2-2 Trip", "81 V2-2 Trip"));
                soList.Add(new SettingObject("81 V2-3 Trip", "81 V2-3 Trip"));
                soList.Add(new SettingObject("81 V2-4 Trip", "81 V2-4 Trip"));
                soList.Add(new SettingObject("60 V1 Alarm", "60 V1 Alarm"));
                soList.Add(new SettingObject("60 V2 Alarm", "60 V2 Alarm"));
                soList.Add(new SettingObject("THD Alarm", "THD Alarm"));
                soList.Add(new SettingObject("I*I*t Alarm", "I*I*t Alarm"));

                // The phase-split 87, 59 and 27 entries are grouped by stage and then by phase A,
                // B, C, so a stage's three phases always take three consecutive positions.
                soList.Add(new SettingObject("87 Trip A", "87 Trip A"));
                soList.Add(new SettingObject("87 Trip B", "87 Trip B"));
                soList.Add(new SettingObject("87 Trip C", "87 Trip C"));

                soList.Add(new SettingObject("59 V1-1 Trip A", "59 V1-1 Trip A"));
                soList.Add(new SettingObject("59 V1-1 Trip B", "59 V1-1 Trip B"));
                soList.Add(new SettingObject("59 V1-1 Trip C", "59 V1-1 Trip C"));
                soList.Add(new SettingObject("59 V1-2 Trip A", "59 V1-2 Trip A"));
                soList.Add(new SettingObject("59 V1-2 Trip B", "59 V1-2 Trip B"));
                soList.Add(new SettingObject("59 V1-2 Trip C", "59 V1-2 Trip C"));
                soList.Add(new SettingObject("59 V2-1 Trip A", "59 V2-1 Trip A"));
                soList.Add(new SettingObject("59 V2-1 Trip B", "59 V2-1 Trip B"));
                soList.Add(new SettingObject("59 V2-1 Trip C", "59 V2-1 Trip C"));
                soList.Add(new SettingObject("59 V2-2 Trip A", "59 V2-2 Trip A"));
                soList.Add(new SettingObject("59 V2-2 Trip B", "59 V2-2 Trip B"));
                soList.Add(new SettingObject("59 V2-2 Trip C", "59 V2-2 Trip C"));

                soList.Add(new SettingObject("27 V1-1 Trip A", "27 V1-1 Trip A"));
                soList.Add(new SettingObject("27 V1-1 Trip B", "27 V1-1 Trip B"));
                soList.Add(new SettingObject("27 V1-1 Trip C", "27 V1-1 Trip C"));
                soList.Add(new SettingObject("27 V1-2 Trip A", "27 V1-2 Trip A"));
                soList.Add(new SettingObject("27 V1-2 Trip B", "27 V1-2 Trip B"));
                soList.Add(new SettingObject("27 V1-2 Trip C", "27 V1-2 Trip C"));
                soList.Add(new SettingObject("27 V2-1 Trip A", "27 V2-1 Trip A"));
                soList.Add(new SettingObject("27 V2-1 Trip B", "27 V2-1 Trip B"));
                soList.Add(new SettingObject("27 V2-1 Trip C", "27 V2-1 Trip C"));
                soList.Add(new SettingObject("27 V2-2 Trip A", "27 V2-2 Trip A"));
                soList.Add(new SettingObject("27 V2-2 Trip B", "27 V2-2 Trip B"));
                soList.Add(new SettingObject("27 V2-2 Trip C", "27 V2-2 Trip C"));

                soList.Add(new SettingObject("81 V1 -1 O/F Trip", "81 V1 -1 O/F Trip"));
                soList.Add(new SettingObject("81 V1 -1 U/F Trip", "81 V1 -1 U/F Trip"));
                soList.Add(new SettingObject("81 V1 -1 ROC Trip", "81 V1 -1 ROC Trip"));
                soList.Add(new SettingObject("81 V1 -2 O/F Trip", "81 V1 -2 O/F Trip"));
                soList.Add(new SettingObject("81 V1 -2 U/F Trip", "81 V1 -2 U/F Trip"));
                soList.Add(new SettingObject("81 V1 -2 ROC Trip", "81 V1 -2 ROC Trip"));
                soList.Add(new SettingObject("81 V1 -3 O/F Trip", "81 V1 -3 O/F Trip"));
                soList.Add(new SettingObject("81 V1 -3 U/F Trip", "81 V1 -3 U/F Trip"));
                soList.Add(new SettingObject("81 V1 -3 ROC Top", "81 V1 -3 ROC Top"));
                soList.Add(new SettingObject("81 V1 -4 O/F Trip", "81 V1 -4 O/F Trip"));
                soList.Add(new SettingObject("81 V1 -4 U/F Trip", "81 V1 -4 U/F Trip"));
                soList.Add(new SettingObject("81 V1 -4 ROC Trip", "81 V1 -4 ROC Trip"));

                soList.Add(new SettingObject("81 V2-1 O/F Trip", "81 V2-1 O/F Trip"));
                soList.Add(new SettingObject("81 V2-1 U/F Trip", "81 V2-1 U/F Trip"));
                soList.Add(new SettingObject("81 V2 -1 ROC Trip", "81 V2 -1 ROC Trip"));
                soList.Add(new SettingObject("81 V2-2 O/F Trip", "81 V2-2 O/F Trip"));
                soList.Add(new SettingObject("81 V2 -2 U/F Trip", "81 V2 -2 U/F Trip"));
                soList.Add(new SettingObject("81 V2-2 ROC Trip", "81 V2-2 ROC Trip"));
                soList.Add(new SettingObject("81 V2-3 O/F Trip", "81 V2-3 O/F Trip"));
                soList.Add(new SettingObject("81 V2 -3 /UF Trip", "81 V2 -3 /UF Trip"));
                soList.Add(new SettingObject("81 V2 -3 ROC Trip", "81 V2 -3 ROC Trip"));
                soList.Add(new SettingObject("81 V2 -4 O/F Trip", "81 V2 -4 O/F Trip"));
                soList.Add(new SettingObject("81 V2 -4 U/F Trip", "81 V2 -4 U/F Trip"));
                soList.Add(new SettingObject("81 V2 -4 ROC Trip", "81 V2 -4 ROC Trip"));
                // The Relay Inoperative and Output Contact 2 to 32 sequence is also the end of the
                // 4500 output list, so these names label positions in both the BI and the BO maps.
                soList.Add(new SettingObject("Relay Inoperative", "Relay Inoperative"));
                for (int i = 2; i <= 32; i++)
                {
                    soList.Add(new SettingObject("Output Contact " + i.ToString(), "Output Contact " + i.ToString()));
                }
                // Every version except exactly 601 adds these 16 entries. Versions 603 and 604
                // also pass this test, so they get both this block and the next one.
                if (Device.FileVersion != "601")
                {
                    soList.Add(new SettingObject("21P1 Trip", "21P1 Trip"));
                    soList.Add(new SettingObject("21P2 Trip", "21P2 Trip"));
                    soList.Add(new SettingObject("21P3 Trip", "21P3 Trip"));
                    soList.Add(new SettingObject("21N1 Trip", "21N1 Trip"));
                    soList.Add(new SettingObject("21N2 Trip", "21N2 Trip"));
                    soList.Add(new SettingObject("21N3 Trip", "21N3 Trip"));

                    soList.Add(new SettingObject("68 Power Swing", "68 Power Swing"));
                    soList.Add(new SettingObject("Load Encroachment Block", "Load Encroachment Block"));

                    soList.Add(new SettingObject("21P1 Alarm", "21P1 Alarm"));
                    soList.Add(new SettingObject("21P2 Alarm", "21P2 Alarm"));
                    soList.Add(new SettingObject("21P3 Alarm", "21P3 Alarm"));
                    soList.Add(new SettingObject("21N1 Alarm", "21N1 Alarm"));
                    soList.Add(new SettingObject("21N2 Alarm", "21N2 Alarm"));
                    soList.Add(new SettingObject("21N3 Alarm", "21N3 Alarm"));

                    soList.Add(new SettingObject("68 OutBlinder Alarm", "68 OutBlinder Alarm"));
                    soList.Add(new SettingObject("68 InBlinder Alarm", "68 InBlinder Alarm"));
                }

                // Only 603 and 604 add these six entries, after the 16 above, giving 218 fixed
                // entries. With no virtual inputs and no ProLogic entries, the list would end at
                // index 217, inside BI_MAP6 (offsets 192 to 223).
                if (Device.FileVersion == "604" || Device.FileVersion == "603")
                {

                    soList.Add(new SettingObject("87 Unrestraint A", "87 Unrestraint A"));
                    soList.Add(new SettingObject("87 Unrestraint B", "87 Unrestraint B"));
                    soList.Add(new SettingObject("87 Unrestraint C", "87 Unrestraint C"));
                    soList.Add(new SettingObject("87 Alarm A", "87 Alarm A"));
                    soList.Add(new SettingObject("87 Alarm B", "87 Alarm B"));
                    soList.Add(new SettingObject("87 Alarm C", "87 Alarm C"));

                }
            }
            else
            {
                //////////////////////////////////////////////////
                //                                              //
                //              EDW_40BO_v212C_20022016         //
                //                                              //
                //////////////////////////////////////////////////
                soList.Add(new SettingObject("51N-HV Trip", "51N-HV Trip"));
                soList.Add(new SettingObject("51N-HV Alarm", "51N-HV Alarm"));
                soList.Add(new SettingObject("50N-HV Trip", "50N-HV Trip"));
                soList.Add(new SettingObject("51N-LV Trip", "51N-LV Trip"));
                soList.Add(new SettingObject("51N-LV Alarm", "51N-LV Alarm"));
                soList.Add(new SettingObject("50N-LV Trip", "50N-LV Trip"));
                soList.Add(new SettingObject("51N-TV Trip", "51N-TV Trip"));
                soList.Add(new SettingObject("51N-TV Alarm", "51N-TV Alarm"));
                soList.Add(new SettingObject("50N-TV Trip", "50N-TV Trip"));
                soList.Add(new SettingObject("67 Trip", "67 Trip"));
                soList.Add(new SettingObject("67 Alarm", "67 Alarm"));
                soList.Add(new SettingObject("241NV Trip", "241NV Trip"));
                soList.Add(new SettingObject("241NV Alarm", "241NV Alarm"));
                soList.Add(new SettingObject("24DEF-1 Trip", "24DEF-1 Trip"));
                soList.Add(new SettingObject("59N Trip", "59N Trip"));
                soList.Add(new SettingObject("59N Alarm", "59N Alarm"));
                soList.Add(new SettingObject("60 Alarm", "60 Alarm"));
                soList.Add(new SettingObject("THD Alarm", "THD Alarm"));
                soList.Add(new SettingObject("Self Check Fail", "Self Check Fail"));
                soList.Add(new SettingObject("Ambient Temp Alarm", "Ambient Temp Alarm"));
                soList.Add(new SettingObject("Top Oil Temp Alarm", "Top Oil Temp Alarm"));
                soList.Add(new SettingObject("49-1 Operates", "49-1 Operates"));
                soList.Add(new SettingObject("49-2 Operates", "49-2 Operates"));
                soList.Add(new SettingObject("49-3 Operates", "49-3 Operates"));
                soList.Add(new SettingObject("49-4 Operates", "49-4 Operates"));
                soList.Add(new SettingObject("49-5 Operates", "49-5 Operates"));
                soList.Add(new SettingObject("49-6 Operates", "49-6 Operates"));
                soList.Add(new SettingObject("49-7 Operates", "49-7 Operates"));
                soList.Add(new SettingObject("49-8 Operates", "49-8 Operates"));
                soList.Add(new SettingObject("49-9 Operates", "49-9 Operates"));
                soList.Add(new SettingObject("49-10 Operates", "49-10 Operates"));
                soList.Add(new SettingObject("49-11 Operates", "49-11 Operates"));
                soList.Add(new SettingObject("49-12 Operates", "49-12 Operates"));
                soList.Add(new SettingObject("87N-HV Trip", "87N-HV Trip"));
                soList.Add(new SettingObject("87N-LV Trip", "87N-LV Trip"));
                soList.Add(new SettingObject("87N-TV Trip", "87N-TV Trip"));
                soList.Add(new SettingObject("TOEWS I5 Min", "TOEWS I5 Min"));
                soList.Add(new SettingObject("TOEWS 30 Min", "TOEWS 30 Min"));
                soList.Add(new SettingObject("TOEWS Trip", "TOEWS Trip"));
                // ProLogic 1 to 10 appear here and 11 to 24 further down, so the 24 ProLogic
                // labels do not sit in one run of positions.
                soList.Add(new SettingObject("ProLogic 1", "ProLogic 1"));
                soList.Add(new SettingObject("ProLogic 2", "ProLogic 2"));
                soList.Add(new SettingObject("ProLogic 3", "ProLogic 3"));
                soList.Add(new SettingObject("ProLogic 4", "ProLogic 4"));
                soList.Add(new SettingObject("ProLogic 5", "ProLogic 5"));
                soList.Add(new SettingObject("ProLogic 6", "ProLogic 6"));
                soList.Add(new SettingObject("ProLogic 7", "ProLogic 7"));
                soList.Add(new SettingObject("ProLogic 8", "ProLogic 8"));
                soList.Add(new SettingObject("ProLogic 9", "ProLogic 9"));
                soList.Add(new SettingObject("ProLogic 10", "ProLogic 10"));
                soList.Add(new SettingObject("81-1 Trip", "81-1 Trip"));
                soList.Add(new SettingObject("81-2 Trip", "81-2 Trip"));
                soList.Add(new SettingObject("81-3 Trip", "81-3 Trip"));
                soList.Add(new SettingObject("81-4 Trip", "81-4 Trip"));
                soList.Add(new SettingObject("27-1 Trip", "27-1 Trip"));
                soList.Add(new SettingObject("27-2 Trip", "27-2 Trip"));
                soList.Add(new SettingObject("I2t Alarm", "I2t Alarm"));
                soList.Add(new SettingObject("24DEF -2 Trip", "24DEF -2 Trip"));
                soList.Add(new SettingObject("59-1 Trip", "59-1 Trip"));
                soList.Add(new SettingObject("59-2 Trip", "59-2 Trip"));
                soList.Add(new SettingObject("50BF-Input1 Trip1", "50BF-Input1 Trip1"));
                soList.Add(new SettingObject("50BF-Input1 Trip2", "50BF-Input1 Trip2"));
                soList.Add(new SettingObject("50BF-Input2 Trip1", "50BF-Input2 Trip1"));
                soList.Add(new SettingObject("50BF-lnput2 Trip2", "50BF-lnput2 Trip2"));
                soList.Add(new SettingObject("50BF-Input3 Trip1", "50BF-Input3 Trip1"));
                soList.Add(new SettingObject("50BF-Input3 Trip2", "50BF-Input3 Trip2"));
                soList.Add(new SettingObject("50BF-Input4 Trip1", "50BF-Input4 Trip1"));
                soList.Add(new SettingObject("50BF-Input4 Trip2", "50BF-Input4 Trip2"));
                soList.Add(new SettingObject("50BF-Input5 Trip1", "50BF-Input5 Trip1"));
                soList.Add(new SettingObject("50BF-Input5 Trip2", "50BF-Input5 Trip2"));
                soList.Add(new SettingObject("50BF Initiated-HV", "50BF Initiated-HV"));
                soList.Add(new SettingObject("50BF Initiated-LV", "50BF Initiated-LV"));
                soList.Add(new SettingObject("50BF Initiated-TV", "50BF Initiated-TV"));
                soList.Add(new SettingObject("IRIG-B Signal Loss", "IRIG-B Signal Loss"));
                // Output Contacts 1 to 21 are listed here by fixed name, independent of
                // Device.vOutput, unlike the output list, which counts the contacts from that
                // collection.
                soList.Add(new SettingObject("Output Contact 1", "Output Contact 1"));
                soList.Add(new SettingObject("Output Contact 2", "Output Contact 2"));
                soList.Add(new SettingObject("Output Contact 3", "Output Contact 3"));
                soList.Add(new SettingObject("Output Contact 4", "Output Contact 4"));
                soList.Add(new SettingObject("Output Contact 5", "Output Contact 5"));
                soList.Add(new SettingObject("Output Contact 6", "Output Contact 6"));
                soList.Add(new SettingObject("Output Contact 7", "Output Contact 7"));
                soList.Add(new SettingObject("Output Contact 8", "Output Contact 8"));
                soList.Add(new SettingObject("Output Contact 9", "Output Contact 9"));
                soList.Add(new SettingObject("Output Contact 10", "Output Contact 10"));
                soList.Add(new SettingObject("Output Contact 11", "Output Contact 11"));
                soList.Add(new SettingObject("Output Contact 12", "Output Contact 12"));
                soList.Add(new SettingObject("Output Contact 13", "Output Contact 13"));
                soList.Add(new SettingObject("Output Contact 14", "Output Contact 14"));
                soList.Add(new SettingObject("Output Contact 15", "Output Contact 15"));
                soList.Add(new SettingObject("Output Contact 16", "Output Contact 16"));
                soList.Add(new SettingObject("Output Contact 17", "Output Contact 17"));
                soList.Add(new SettingObject("Output Contact 18", "Output Contact 18"));
                soList.Add(new SettingObject("Output Contact 19", "Output Contact 19"));
                soList.Add(new SettingObject("Output Contact 20", "Output Contact 20"));
                soList.Add(new SettingObject("Output Contact 21", "Output Contact 21"));
                // External Inputs 10 to 20 come after the contacts, far from inputs 1 to 9 at the
                // head of the list, so their flags are not next to the first nine in the maps.
                soList.Add(new SettingObject("External Input 10", "External Input 10"));
                soList.Add(new SettingObject("External Input 11", "External Input 11"));
                soList.Add(new SettingObject("External Input 12", "External Input 12"));
                soList.Add(new SettingObject("External Input 13", "External Input 13"));
                soList.Add(new SettingObject("External Input 14", "External Input 14"));
                soList.Add(new SettingObject("External Input 15", "External Input 15"));
                soList.Add(new SettingObject("External Input 16", "External Input 16"));
                soList.Add(new SettingObject("External Input 17", "External Input 17"));
                soList.Add(new SettingObject("External Input 18", "External Input 18"));
                soList.Add(new SettingObject("External Input 19", "External Input 19"));
                soList.Add(new SettingObject("External Input 20", "External Input 20"));

                soList.Add(new SettingObject("87 Trip A", "87 Trip A"));
                soList.Add(new SettingObject("87 Trip B", "87 Trip B"));
                soList.Add(new SettingObject("87 Trip C", "87 Trip C"));

                soList.Add(new SettingObject("27-1 Trip A", "27-1 Trip A"));
                soList.Add(new SettingObject("27-1 Trip B", "27-1 Trip B"));
                soList.Add(new SettingObject("27-1 Trip C", "27-1 Trip C"));
                soList.Add(new SettingObject("27-2 Trip A", "27-2 Trip A"));
                soList.Add(new SettingObject("27-2 Trip B", "27-2 Trip B"));
                soList.Add(new SettingObject("27-2 Trip C", "27-2 Trip C"));
                soList.Add(new SettingObject("59-1 Trip A", "59-1 Trip A"));
                soList.Add(new SettingObject("59-1 Trip B", "59-1 Trip B"));
                soList.Add(new SettingObject("59-1 Trip C", "59-1 Trip C"));
                soList.Add(new SettingObject("59-2 Trip A", "59-2 Trip A"));
                soList.Add(new SettingObject("59-2 Trip B", "59-2 Trip B"));
                soList.Add(new SettingObject("59-2 Trip C", "59-2 Trip C"));

                soList.Add(new SettingObject("ProLogic 11", "ProLogic 11"));
                soList.Add(new SettingObject("ProLogic 12", "ProLogic 12"));
                soList.Add(new SettingObject("ProLogic 13", "ProLogic 13"));
                soList.Add(new SettingObject("ProLogic 14", "ProLogic 14"));
                soList.Add(new SettingObject("ProLogic 15", "ProLogic 15"));
                soList.Add(new SettingObject("ProLogic 16", "ProLogic 16"));
                soList.Add(new SettingObject("ProLogic 17", "ProLogic 17"));
                soList.Add(new SettingObject("ProLogic 18", "ProLogic 18"));
                soList.Add(new SettingObject("ProLogic 19", "ProLogic 19"));
                soList.Add(new SettingObject("ProLogic 20", "ProLogic 20"));
                soList.Add(new SettingObject("ProLogic 21", "ProLogic 21"));
                soList.Add(new SettingObject("ProLogic 22", "ProLogic 22"));
                soList.Add(new SettingObject("ProLogic 23", "ProLogic 23"));
                soList.Add(new SettingObject("ProLogic 24", "ProLogic 24"));

                // Version 403 appends 16 entries at the very end, so they never shift earlier
                // indices. Other versions end after ProLogic 24.
                if (Device.FileVersion == "403")
                {
                    soList.Add(new SettingObject("67N Trip", "67N Trip"));
                    soList.Add(new SettingObject("67N Alarm", "67N Alarm"));
                    soList.Add(new SettingObject("67 Direction", "67 Direction"));
                    soList.Add(new SettingObject("67N Direction", "67N Direction"));

                    soList.Add(new SettingObject("81-1 OF Trip", "81-1 OF Trip"));
                    soList.Add(new SettingObject("81-1 UF Trip", "81-1 UF Trip"));
                    soList.Add(new SettingObject("81-1 RC Trip", "81-1 RC Trip"));
                    soList.Add(new SettingObject("81-2 OF Trip", "81-2 OF Trip"));
                    soList.Add(new SettingObject("81-2 UF Trip", "81-2 UF Trip"));
                    soList.Add(new SettingObject("81-2 RC Trip", "81-2 RC Trip"));
                    soList.Add(new SettingObject("81-3 OF Trip", "81-3 OF Trip"));
                    soList.Add(new SettingObject("81-3 UF Trip", "81-3 UF Trip"));
                    soList.Add(new SettingObject("81-3 RC Trip", "81-3 RC Trip"));
                    soList.Add(new SettingObject("81-4 OF Trip", "81-4 OF Trip"));
                    soList.Add(new SettingObject("81-4 UF Trip", "81-4 UF Trip"));
                    soList.Add(new SettingObject("81-4 RC Trip", "81-4 RC Trip"));

                }
            }

            return soList;
        }

        private string ToTitleCase(string input)
        {
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
    }
}
