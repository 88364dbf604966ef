/*
 * Marks entries in each setting group's output matrix as "Disabled" when the setting that governs
 * that output is switched off. UpdateOutputMatrixDisable walks the groups whose names contain
 * "Setting Group", such as the eight that UpdateSettingGroupSectionsData appends, so it only has
 * an effect once those groups are in groupList. For each matrix entry, a switch on the entry's
 * name picks a settings block by its name, then a parameter in that block by substring, and
 * compares the parameter's value with a fixed text such as "Disabled", "OFF" or "Calculated". All
 * but two outputs are looked up inside the current setting group. The changes are made in place on
 * the ParamData objects, and the method returns nothing.
 */
using System.Text.RegularExpressions;
using AlveTro.Interface;
using AlveTro.Models;

namespace AlveTro.Service
{
    public partial class SettingFileConvertorService : ISettingFileConvertorService
    {
        /// <summary>
        /// Updating flags in output matrix based on setting dat
        /// </summary>
        private void UpdateOutputMatrixDisable(List<GroupData> groupList)
        {
            // Only groups whose name contains "Setting Group" are walked, compared
            // case-sensitively. A group with a null Name makes Contains throw, and so does a null
            // SettingDatas or ParamDatas further down.
            var settingGroupCols = groupList.Where(s => s.Name.Contains("Setting Group"));

            // The filtered sequence is evaluated lazily as this loop runs over groupList. Nothing
            // in the loop adds or removes groups, and doing so would make the List enumeration
            // throw InvalidOperationException.
            foreach (var settingGroupCol in settingGroupCols)
            {
                // Only the first block whose name contains "Output Matrix" is updated. A setting
                // group without one is skipped, with no error.
                var outputMatrix = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("Output Matrix")).FirstOrDefault();

                // Enables are searched in all of the group's SettingDatas, but the values are
                // written only into this one block.
                if (outputMatrix != null)
                {
                    // Only Value is assigned during the loop and the ParamDatas collection itself
                    // is not changed, so the enumeration stays valid. The change lands on the
                    // ParamData objects held in groupList, where the caller sees it.
                    foreach (var data in outputMatrix.ParamDatas)
                    {
                        SettingData subOutputMatrix = new SettingData();
                        // bfSetting and bfSetting2 start as fresh objects for every matrix entry.
                        // Each case that compares them assigns them first, so the initial objects
                        // are never tested, and bfSetting2 is used only by the 50BF cases.
                        ParamData bfSetting = new ParamData();
                        ParamData bfSetting2 = new ParamData();
                        // Output names are matched exactly and case-sensitively. Any matrix entry
                        // without a case here keeps its value. Every case only ever writes
                        // "Disabled" and none restores another value, so running the method twice
                        // gives the same result as running it once.
                        switch (data.Name)
                        {
                            case "AMBTEMPALARM":
                                // Unlike the per-group lookups, this searches the whole groupList.
                                // If no group name contains "Record Length", the output is left as
                                // it was. Only the first settings block of that group is searched,
                                // and the parameter name must equal "EVENT_AUTO_SAVE" exactly.
                                // Because the source sits outside the setting group, every setting
                                // group gets the same result for this output.
                                bfSetting = groupList.Where(s => s.Name.Contains("Record Length")).FirstOrDefault()?.SettingDatas.FirstOrDefault()?.ParamDatas.Where(s => s.Name == "EVENT_AUTO_SAVE").FirstOrDefault();
                                // A missing parameter, or a null Value, compares unequal to
                                // "Disabled", so the output is left as it was. The same holds for
                                // every null-conditional lookup below.
                                if (bfSetting?.Value == "Disabled")
                                {
                                    // The test uses C# string ==, which is ordinal and
                                    // case-sensitive. A value such as "disabled", or "Disabled"
                                    // with a trailing space, does not match, and the output keeps
                                    // its value. The same holds for every comparison in this
                                    // switch.
                                    data.Value = "Disabled";
                                }
                                // C# does not let a case that runs statements fall through to the
                                // next one. Outputs that share a lookup therefore either stack
                                // their labels, as the TOEWS and 49 cases do, or repeat the same
                                // body.
                                break;
                            case "TOPOILALARM":
                                // Also read from the whole file, not from the current setting
                                // group. A missing "System Parameters" group leaves the output as
                                // it was. The trigger value here is "Calculated", not "Disabled".
                                // The first parameter whose name contains "TOPOIL" decides.
                                bfSetting = groupList.Where(s => s.Name.Contains("System Parameters")).FirstOrDefault()?.SettingDatas.FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("TOPOIL")).FirstOrDefault();
                                // For example, if the first TOPOIL parameter reads "Calculated",
                                // TOPOILALARM is disabled in every setting group's matrix. Any
                                // other text leaves it unchanged.
                                if (bfSetting?.Value == "Calculated")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // All three outputs share the single TOEWS enable. The first block
                            // whose name contains "TOEWS" and the first parameter in it containing
                            // "ENABLED" are used.
                            case "TOEWS_E15MINALARM":
                            case "TOEWS_E30MINALARM":
                            // Another output driven by the same TOEWS enable can be added as one
                            // more label here, without a new body.
                            case "TOEWS_TRIP":
                                // The TOEWS block is searched in settingGroupCol, so these three
                                // outputs can be disabled in one setting group and left as they
                                // were in another group whose TOEWS enable reads differently.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("TOEWS")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // Contains("87") also matches a block named with "87N", so this reads
                            // whichever of the two comes first in SettingDatas. Inside that block,
                            // the first parameter whose name contains "ENABLED" is used, not a
                            // specific 87 name.
                            case "D87TRIP":
                                // Suppose the first block holding "87" is the 87N block and its
                                // first ENABLED parameter is D87NHV_ENABLED. D87TRIP then follows
                                // that per-winding setting.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // This has the same lookup as D87TRIP, so the same block-order rule
                            // applies. The alarm and both harmonic restraint outputs below follow
                            // that one enable.
                            case "D87ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D2HARMONICRESTRAINT":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D5HARMONICRESTRAINT":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The parameter name picks the winding (HV, LV or TV) inside the
                            // shared 87N block. One 87N block serves all three trips.
                            case "D87NHVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D87NHV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D87NLVTRIP":
                                // The winding letters sit inside the searched text, so
                                // Contains("D87NLV_ENABLED") does not match the HV or TV names.
                                // Each of the three 87N trips reads only its own enable.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D87NLV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D87NTVTRIP":
                                // If the 87N block has no D87NTV_ENABLED parameter, the lookup
                                // yields null and D87NTVTRIP keeps its value. The HV and LV trips
                                // are still handled from the same block.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("87N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D87NTV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // Contains("24") matches any setting name holding "24", including "PL
                            // 24". The 24 lookups therefore depend on the 24 block coming before
                            // "PL 24" in SettingDatas, because FirstOrDefault keeps the earliest
                            // match.
                            case "D24INV_MAIN_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24INV_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The trip and the alarm share the D24INV_MAIN enable and are disabled
                            // together.
                            case "D24INV_MAIN_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24INV_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D24DEF_1_MAIN_TRIP":
                                // The stage digit sits inside the searched name, so
                                // D24DEF_1_MAIN_ENABLED and D24DEF_2_MAIN_ENABLED never match each
                                // other's parameter. The DEF stages have trip cases only, so any
                                // other D24DEF entry name in the matrix has no case and keeps its
                                // value.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24DEF_1_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D24DEF_2_MAIN_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24DEF_2_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D24INV_AUX_TRIP":
                                // The AUX cases mirror the MAIN ones. D24INV_MAIN_ENABLED is not a
                                // substring of D24INV_AUX_ENABLED, so a disabled main element
                                // leaves the aux outputs as they were, and the reverse also holds.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24INV_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D24INV_AUX_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24INV_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D24DEF_1_AUX_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24DEF_1_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D24DEF_2_AUX_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D24DEF_2_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The block is found by Contains("59N"). The plain 59 cases use == so
                            // that they do not land here.
                            case "D59N_MAIN_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("59N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59N_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59N_MAIN_ALARM":
                                // As with 24, the trip and the alarm of one side share a single
                                // enable. D59N_MAIN_ENABLED set to "Disabled" marks both
                                // D59N_MAIN_TRIP and D59N_MAIN_ALARM.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("59N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59N_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59N_AUX_TRIP":
                                // The aux pair reads D59N_AUX_ENABLED from the same first 59N
                                // block, independently of the main enable.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("59N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59N_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59N_AUX_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("59N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59N_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // "ENAB" is matched as a prefix of the enable's name, so any parameter
                            // whose name contains "D59G_1_ENAB" counts.
                            case "D59G_1_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("59G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59G_1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59G_2_TRIP":
                                // The stage number inside D59G_2_ENAB keeps stage 2 from reading
                                // D59G_1_ENAB. Neither 59G stage has an alarm case here.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("59G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59G_2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // Either name form enables the first stage. The first parameter
                            // matching either one decides.
                            case "D27_1_MAIN_TRIP":
                                // For example, if the first match in the 27 block is D27_1_ENAB
                                // set to "Disabled", D27_1_MAIN_TRIP is disabled even when no
                                // D27_1_MAIN_ENAB exists. If both names are present, whichever is
                                // listed first decides.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("27")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D27_1_MAIN_ENAB") || s.Name.Contains("D27_1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D27_2_MAIN_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("27")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D27_2_MAIN_ENAB") || s.Name.Contains("D27_2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D27_1_AUX_TRIP":
                                // The aux stages accept only the _AUX_ form. A block that holds
                                // only D27_1_ENAB therefore leaves D27_1_AUX_TRIP as it was.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("27")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D27_1_AUX_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D27_2_AUX_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("27")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D27_2_AUX_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // Contains("60") matches the first block with "60" anywhere in its
                            // name. Main and aux alarms read separate enables from that one block.
                            case "D60_MAIN_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("60")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D60_MAIN_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D60_AUX_ALARM":
                                // The aux alarm reads D60_AUX_ENABLED. The switch has no 60 trip
                                // cases, so these two alarms are the only 60 outputs handled here.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("60")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D60_AUX_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The main stages read parameters named D81_n_ENAB, without "MAIN".
                            // The aux stages read D81_AUX_n_ENAB. "D81_1_ENAB" is not a substring
                            // of "D81_AUX_1_ENAB", so the two sets do not overlap.
                            case "D81_MAIN_1_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_MAIN_2_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_MAIN_3_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_3_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_MAIN_4_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_4_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_AUX_1_TRIP":
                                // For example, D81_AUX_1_ENAB set to "Disabled" with D81_1_ENAB
                                // set to "Enabled" disables D81_AUX_1_TRIP in this group and
                                // leaves D81_MAIN_1_TRIP as it was.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_AUX_1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_AUX_2_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_AUX_2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_AUX_3_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_AUX_3_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D81_AUX_4_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("81")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D81_AUX_4_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The output is disabled only when both the current pickup enable and
                            // the breaker status enable read "Disabled". For example, IPICKUPENAB
                            // "Disabled" with BREAKERSTATSENAB "Enabled" leaves the output
                            // unchanged. If either parameter or the 50BF block is missing, the
                            // null-conditional makes the test false and nothing changes. The _1
                            // and _2 outputs of one input read the same pair of enables.
                            case "D50BFINPUT1_1_TRIP":
                                var d50BF = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                // Both enables are read from the same d50BF block, so a pair never
                                // mixes parameters from two different 50BF blocks.
                                bfSetting = d50BF?.ParamDatas.Where(s => s.Name.Contains("D50BF_1_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF?.ParamDatas.Where(s => s.Name.Contains("D50BF_1_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT1_2_TRIP":
                                var d50BF1 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF1?.ParamDatas.Where(s => s.Name.Contains("D50BF_1_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF1?.ParamDatas.Where(s => s.Name.Contains("D50BF_1_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT2_1_TRIP":
                                // Input 2 reads the D50BF_2 pair. With both D50BF_2_IPICKUPENAB
                                // and D50BF_2_BREAKERSTATSENAB set to "Disabled",
                                // D50BFINPUT2_1_TRIP and D50BFINPUT2_2_TRIP are both marked.
                                // Inputs 1 and 3 to 5 depend only on their own pairs.
                                var d50BF2 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF2?.ParamDatas.Where(s => s.Name.Contains("D50BF_2_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF2?.ParamDatas.Where(s => s.Name.Contains("D50BF_2_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT2_2_TRIP":
                                var d50BF3 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF3?.ParamDatas.Where(s => s.Name.Contains("D50BF_2_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF3?.ParamDatas.Where(s => s.Name.Contains("D50BF_2_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT3_1_TRIP":
                                var d50BF4 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF4?.ParamDatas.Where(s => s.Name.Contains("D50BF_3_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF4?.ParamDatas.Where(s => s.Name.Contains("D50BF_3_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT3_2_TRIP":
                                var d50BF5 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF5?.ParamDatas.Where(s => s.Name.Contains("D50BF_3_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF5?.ParamDatas.Where(s => s.Name.Contains("D50BF_3_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT4_1_TRIP":
                                var d50BF6 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF6?.ParamDatas.Where(s => s.Name.Contains("D50BF_4_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF6?.ParamDatas.Where(s => s.Name.Contains("D50BF_4_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT4_2_TRIP":
                                var d50BF7 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF7?.ParamDatas.Where(s => s.Name.Contains("D50BF_4_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF7?.ParamDatas.Where(s => s.Name.Contains("D50BF_4_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT5_1_TRIP":
                                // The input number in each output name maps to the same number in
                                // the D50BF parameter names, from 1 to 5.
                                var d50BF8 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF8?.ParamDatas.Where(s => s.Name.Contains("D50BF_5_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF8?.ParamDatas.Where(s => s.Name.Contains("D50BF_5_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50BFINPUT5_2_TRIP":
                                var d50BF9 = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50BF")).FirstOrDefault();
                                bfSetting = d50BF9?.ParamDatas.Where(s => s.Name.Contains("D50BF_5_IPICKUPENAB")).FirstOrDefault();
                                bfSetting2 = d50BF9?.ParamDatas.Where(s => s.Name.Contains("D50BF_5_BREAKERSTATSENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled" && bfSetting2?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // "50/51" does not match "50G/51G", because the G sits between "50"
                            // and "/". The phase overcurrent lookups therefore cannot pick up the
                            // neutral block, whatever the order.
                            case "D50HVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51HV_D50_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50LVTRIP":
                                // The parameter name carries both the winding and the element, as
                                // in D50_51LV_D50_ENAB, so one 50/51 block serves three windings
                                // and two elements. Only the D51 element has alarm cases, so a D50
                                // enable disables the trip alone.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51LV_D50_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50TVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51TV_D50_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The D51 trip and alarm of one winding share one enable. Disabling it
                            // marks both outputs.
                            case "D51HVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51HV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51HVALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51HV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51LVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51LV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51LVALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51LV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51TVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51TV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51TVALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50/51")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51TV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The neutral overcurrent outputs all come from the "50G/51G" block.
                            // The parameter name picks the winding and the element.
                            case "D50NHVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51NHV_D50_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51NHVTRIP":
                                // D51NHVTRIP and D51NHVALARM share D50_51NHV_D51_ENAB. D50NHVTRIP
                                // has its own D50 enable and no alarm case.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51NHV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51NHVALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51NHV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50NLVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51NLV_D50_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51NLVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51NLV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51NLVALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D50_51NLV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D50NTVTRIP":
                                // The TV neutral lookups search for D51NTV_D50_ENAB and
                                // D51NTV_D51_ENAB, unlike the D50_51N prefix used by the HV and LV
                                // cases. The two patterns do not match each other's names.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D51NTV_D50_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51NTVTRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D51NTV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D51NTVALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("50G/51G")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D51NTV_D51_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The block name is compared with == so that blocks named "59N" or
                            // "59G" are not picked up. A Contains("59") test would match those as
                            // well, and whichever came first would win.
                            case "D59_1_MAIN_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "59").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59_1_MAIN_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59_2_MAIN_TRIP":
                                // Exact equality also means that a block named, for example, "59
                                // Main" is not found. Every 59 case then leaves its output as it
                                // was.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "59").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59_2_MAIN_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59_1_AUX_TRIP":
                                // The aux stages read D59_1_AUX_ENAB and D59_2_AUX_ENAB from the
                                // same block named exactly "59".
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "59").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59_1_AUX_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D59_2_AUX_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "59").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D59_2_AUX_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The name is compared with == so that the "67N" block is not taken
                            // for the 67 block. The 67N cases further down use Contains("67N") for
                            // their own block.
                            case "D67_HV_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "67").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67_HV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D67_HV_ALARM":
                                // The trip and the alarm of one winding read the same enable.
                                // D67_HV_ENABLED set to "Disabled" marks both D67_HV_TRIP and
                                // D67_HV_ALARM.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "67").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67_HV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D67_LV_TRIP":
                                // In D67N_LV_ENABLED an N follows 67, so D67_LV_ENABLED is not a
                                // substring of it. The 67 and 67N parameter lookups therefore
                                // cannot pick up each other's enable.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "67").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67_LV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D67_LV_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name == "67").FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67_LV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // One 67N block serves both windings. The parameter name picks HV or
                            // LV, and trip and alarm share that enable.
                            case "D67NHV_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("67N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67N_HV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D67NHV_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("67N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67N_HV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D67NLV_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("67N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67N_LV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D67NLV_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("67N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D67N_LV_ENABLED")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // Contains("21P") and Contains("21N") select different blocks. Trip
                            // and alarm of one zone read the same zone enable.
                            case "D21P1_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21P")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21P1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21P2_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21P")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21P2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21P3_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21P")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21P3_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21P1_ALARM":
                                // The alarm cases repeat the trip lookups, so within one run
                                // D21P1_ALARM and D21P1_TRIP are either disabled together or both
                                // left as they were.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21P")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21P1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21P2_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21P")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21P2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21P3_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21P")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21P3_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21N1_TRIP":
                                // The 21N zones read D21N1_ENAB to D21N3_ENAB from the first block
                                // whose name contains 21N, independently of the 21P zones.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21N1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21N2_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21N2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21N3_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21N3_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21N1_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21N1_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21N2_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21N2_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D21N3_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("21N")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("D21N3_ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The 68 block has no enable parameter. The first parameter whose name
                            // contains "MODE" decides, and only the exact value "OFF" disables the
                            // output. All three 68 outputs follow the same switch.
                            case "D68_P_S_BLOCK_TRIP":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("68")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("MODE")).FirstOrDefault();
                                if (bfSetting?.Value == "OFF")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D68_OUTBLND_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("68")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("MODE")).FirstOrDefault();
                                if (bfSetting?.Value == "OFF")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "D68_INNBLND_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("68")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("MODE")).FirstOrDefault();
                                if (bfSetting?.Value == "OFF")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The parameter name repeats the block name with "_ENABLED" appended.
                            // The lookup matches by substring.
                            case "THDALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("THD Alarm")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("THD Alarm_ENABLED")).FirstOrDefault();
                                // Any block with "THD Alarm" anywhere in its name qualifies, so
                                // the first such block in SettingDatas decides THDALARM.
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // The parameter name repeats the block name with "_ENAB" appended,
                            // matched by substring.
                            case "I2T_ALARM":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("Through Fault Monitor")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("Through Fault Monitor_ENAB")).FirstOrDefault();
                                // For example, Through Fault Monitor_ENAB set to "Disabled" marks
                                // I2T_ALARM in this setting group only.
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // All twelve 49 outputs follow one switch. The first parameter in the
                            // first "49" block whose name contains "INPUT_SWITCH" is used, and
                            // only "OFF" disables them.
                            case "D49_1TRIPALARM":
                            case "D49_2TRIPALARM":
                            case "D49_3TRIPALARM":
                            case "D49_4TRIPALARM":
                            case "D49_5TRIPALARM":
                            case "D49_6TRIPALARM":
                            case "D49_7TRIPALARM":
                            case "D49_8TRIPALARM":
                            case "D49_9TRIPALARM":
                            case "D49_10TRIPALARM":
                            case "D49_11TRIPALARM":
                            case "D49_12TRIPALARM":
                                // The twelve numbered outputs are not matched to numbered
                                // parameters. One INPUT_SWITCH value of "OFF" marks all twelve,
                                // and any other value leaves all twelve as they were.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("49")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("INPUT_SWITCH")).FirstOrDefault();
                                if (bfSetting?.Value == "OFF")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            // "PL 1" is a substring of "PL 10" to "PL 19", and "PL 2" of "PL 20"
                            // to "PL 24". FirstOrDefault returns whichever match comes first in
                            // SettingDatas, so PROLOGIC1 reads the "PL 1" block only while that
                            // block comes before "PL 10" to "PL 19". The same holds for PROLOGIC2
                            // and "PL 20" to "PL 24". Within the chosen block, the first parameter
                            // whose name contains "ENAB" is the switch.
                            case "PROLOGIC1":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 1")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC2":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 2")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC3":
                                // No other name from PL 1 to PL 24 contains "PL 3", so among those
                                // blocks PROLOGIC3 finds its own block whatever their order. The
                                // same holds for PL 4 to PL 9.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 3")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC4":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 4")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC5":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 5")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC6":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 6")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC7":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 7")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC8":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 8")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC9":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 9")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC10":
                                // None of the names "PL 10" to "PL 24" contains another of them,
                                // so PROLOGIC10 to PROLOGIC24 do not depend on the order of the PL
                                // blocks.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 10")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC11":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 11")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC12":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 12")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC13":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 13")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC14":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 14")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC15":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 15")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC16":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 16")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC17":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 17")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC18":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 18")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC19":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 19")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC20":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 20")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC21":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 21")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC22":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 22")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC23":
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 23")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                            case "PROLOGIC24":
                                // This lookup needs the full text "PL 24", so a block named just
                                // "24" is not picked here, even though the 24 cases above can pick
                                // this PL block.
                                bfSetting = settingGroupCol.SettingDatas.Where(s => s.Name.Contains("PL 24")).FirstOrDefault()?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (bfSetting?.Value == "Disabled")
                                {
                                    data.Value = "Disabled";
                                }
                                break;
                        }
                    }
                }
            }
        }
    }
}
