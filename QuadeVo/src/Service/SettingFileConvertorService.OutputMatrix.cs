/*
 * Marks output-matrix entries as "Disabled" when the protection function they belong to is
 * switched off, by checking settings stored elsewhere in the same data. The single method first
 * fetches the "Summation Channels" data once. It then visits each group whose name contains
 * "Setting Group" and takes that group's first "Output Matrix" setting. For each recognised
 * parameter name it finds a sibling setting block in the same group (a current input, a voltage, a
 * summation, 59, 27, 50LS or PL n). There it reads enable flags or a pickup-count threshold and
 * decides. Values are edited in place on the objects passed in, and the only value ever written is
 * "Disabled".
 */
using QuadeVo.Library;
using QuadeVo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuadeVo.Service
{
    public partial class SettingFileConvertorService : Interface.ISettingFileConvertorService
    {
        /// <summary>
        /// Changes groupList in place and returns nothing. Matching is done on strings throughout.
        /// Group names use Contains, the switch uses the exact parameter name, and sibling lookups
        /// mostly use Contains and take the first hit in list order. A lookup that finds nothing
        /// gives null. Every test uses ?. with ==, so a missing block or flag makes the test false
        /// and the entry keeps its current value. The method never writes anything but "Disabled",
        /// so it can turn an output off but never turn one back on.
        /// </summary>
        private void UpdateOutputMatrixDisable(List<GroupData> groupList)
        {
            // Looked up once and shared by all groups: the first group named exactly "Summation
            // Channels", then the first SettingData inside it. If the group or its data is absent,
            // the ?. chain yields null. param1 is then null in every summation case, and those
            // cases are decided by the enable-flag tests alone.
            SettingData summationChannels = groupList.Where(x => x.Name == "Summation Channels").FirstOrDefault()?.SettingDatas?.FirstOrDefault();

            // Each qualifying group is handled on its own; a name such as "Setting Group 2"
            // qualifies through Contains. Name is read without a null check, so a group with a
            // null Name raises NullReferenceException when the filter is enumerated.
            foreach (var group in groupList.Where(s => s.Name.Contains("Setting Group")))
            {
                // Only the first SettingData whose name contains "Output Matrix" is processed, and
                // a second such block in the same group is ignored. group.SettingDatas is used
                // directly, with no null guard.
                var settings = group.SettingDatas.Where(s => s.Name.Contains("Output Matrix")).FirstOrDefault();
                // A setting group without an Output Matrix block is skipped, and none of its
                // values change.
                if (settings != null)
                {
                    // The body writes only param.Value and never adds to or removes from
                    // ParamDatas, so the foreach enumeration is not disturbed by the edits.
                    foreach (var param in settings.ParamDatas)
                    {
                        // These are created again for every parameter. Each case assigns every
                        // variable it later tests, so when a lookup finds nothing the variable
                        // holds null rather than this empty instance. Its ?.Value comparison is
                        // then simply false.
                        ParamData DSHD1D2Trip = new ParamData();
                        ParamData DSHD1D2Pickup = new ParamData();
                        ParamData DSHD1D2Fundamental = new ParamData();
                        ParamData DSHD1D2Alarm = new ParamData();
                        ParamData AlarmPickupCount = new ParamData();
                        // Dispatch uses the exact parameter name with ordinary case-sensitive
                        // equality. Any name not listed below, or one that differs only in letter
                        // case, leaves the switch with its value untouched.
                        switch (param.Name)
                        {
                            // Trip output of the first DSHD element on current input 1. It becomes
                            // "Disabled" only when all three DSHD1_I1 enable flags in the "Current
                            // 1" block read "Disabled". For example, flags Disabled, Disabled,
                            // Enabled leave the value exactly as it was.
                            case "DSHD1_I1_TRIP":
                                // currentTempData is declared here and reused by later case
                                // sections, because all sections of a switch share one scope.
                                // Deleting this section, or moving a later one above it, would
                                // stop those sections compiling. The block is matched with
                                // Contains, so a block named "Current 10" listed first would be
                                // chosen instead.
                                var currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 1")).FirstOrDefault();
                                // Each flag is found by substring match among the block's
                                // parameters, and the first parameter whose name contains the text
                                // wins. If the block is null, ?. makes all three variables null.
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                // The comparison is exact and ordinal, so "disabled" or "Disabled
                                // " does not count. One null flag is enough to make the whole &&
                                // false and keep the output as it is.
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Count alarm for the same element on input 1. Two independent tests
                            // can each force "Disabled": all three DSHD1_I1 flags off, or the
                            // DSHD1_I1 pickup-count threshold equal to "0". Either one alone is
                            // enough.
                            case "DSHD1_I1_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 1")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                // The threshold is compared as text, not as a number. "0" triggers
                                // the change, but "0.0", "00" or " 0" do not, and a missing
                                // threshold parameter yields null and never triggers.
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I1_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                // Example: flags Enabled, Disabled, Disabled with threshold "0".
                                // The first test fails because one flag is enabled, but this
                                // second test still sets "Disabled". Both tests write the same
                                // value, so their order does not affect the outcome.
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;
                            // Trip output of the second DSHD element on current input 1. The same
                            // three-flag rule applies, but it reads the DSHD2_I1 flags from the
                            // "Current 1" block, so DSHD1 settings have no effect here.
                            case "DSHD2_I1_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 1")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on input 1. It is disabled when all three DSHD2_I1
                            // flags are off or when DSHD2_I1_PKUP_CNT_THRESHOLD is "0". The DSHD1
                            // threshold in the same block is not consulted.
                            case "DSHD2_I1_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 1")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I1_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;

                            // Current input 2 repeats the input-1 pattern against the "Current 2"
                            // block with I2 parameter names. This trip output needs all three
                            // DSHD1_I2 flags set to "Disabled".
                            case "DSHD1_I2_TRIP":
                                // Because this is a Contains test, a block named "Current 20"
                                // would also match if it came earlier in SettingDatas.
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 2")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on input 2. All DSHD1_I2 flags off, or
                            // DSHD1_I2_PKUP_CNT_THRESHOLD equal to "0", each independently give
                            // "Disabled".
                            case "DSHD1_I2_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 2")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                // The threshold is read from the same "Current 2" block as the
                                // flags. If that block is missing, all four variables are null and
                                // the alarm stays as read.
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I2_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 trip on input 2. Only the three DSHD2_I2 enable flags decide,
                            // and there is no threshold test on trip outputs.
                            case "DSHD2_I2_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 2")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on input 2. Example: flags Disabled, Disabled,
                            // Disabled with threshold "5" gives "Disabled" through the first test,
                            // and the second test then has no further effect.
                            case "DSHD2_I2_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 2")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I2_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;

                            // Current input 3 uses the "Current 3" block. This DSHD1 trip output
                            // turns off only when DSHD1_I3 nominal-ratio, fund-ratio and total-SHD
                            // enables all read "Disabled".
                            case "DSHD1_I3_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 3")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on input 3. The rule is the same two-test form:
                            // all DSHD1_I3 flags off, or DSHD1_I3 threshold "0".
                            case "DSHD1_I3_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 3")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                // Like the flags, the threshold parameter is found by Contains
                                // within the block. The first parameter whose name includes
                                // DSHD1_I3_PKUP_CNT_THRESHOLD is the one compared.
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I3_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 trip on input 3, decided by the three DSHD2_I3 flags in
                            // "Current 3". A single flag reading anything other than "Disabled"
                            // keeps the output.
                            case "DSHD2_I3_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 3")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on input 3. Either all DSHD2_I3 flags off or the
                            // DSHD2_I3 threshold equal to "0" sets "Disabled".
                            case "DSHD2_I3_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 3")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I3_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;

                            // Current input 4 uses the "Current 4" block and I4 names. This DSHD1
                            // trip output needs all three DSHD1_I4 flags to read "Disabled".
                            case "DSHD1_I4_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 4")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on input 4, checked with the two independent tests
                            // against DSHD1_I4 flags and DSHD1_I4_PKUP_CNT_THRESHOLD.
                            case "DSHD1_I4_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 4")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_I4_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 trip on input 4. Only the DSHD2_I4 nominal, fund and total-SHD
                            // enables in "Current 4" are read.
                            case "DSHD2_I4_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 4")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on input 4. Example: block "Current 4" absent →
                            // every variable null → neither test fires → value unchanged.
                            case "DSHD2_I4_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Current 4")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_I4_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;

                            // The main voltage channel reads from the block whose name contains
                            // "Main Voltage". The rules match the current inputs: this trip output
                            // needs all three DSHD1_MAIN_V flags to read "Disabled".
                            case "DSHD1_MAIN_V_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Main Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on the main voltage. All DSHD1_MAIN_V flags off,
                            // or DSHD1_MAIN_V threshold "0", give "Disabled".
                            case "DSHD1_MAIN_V_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Main Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_MAIN_V_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 trip on the main voltage, decided by the DSHD2_MAIN_V enable
                            // flags alone.
                            case "DSHD2_MAIN_V_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Main Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on the main voltage. Its own DSHD2_MAIN_V
                            // threshold is checked; the DSHD1 threshold plays no part.
                            case "DSHD2_MAIN_V_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Main Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_MAIN_V_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;

                            // The aux voltage channel reads from the block whose name contains
                            // "Aux Voltage". This DSHD1 trip output is disabled only if all three
                            // DSHD1_AUX_V flags are off.
                            case "DSHD1_AUX_V_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Aux Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on the aux voltage. It follows the same two tests
                            // with DSHD1_AUX_V flags and threshold.
                            case "DSHD1_AUX_V_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Aux Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD1_AUX_V_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 trip on the aux voltage, decided by the three DSHD2_AUX_V
                            // flags.
                            case "DSHD2_AUX_V_TRIP":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Aux Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on the aux voltage. Either all DSHD2_AUX_V flags
                            // off or DSHD2_AUX_V threshold "0" is enough.
                            case "DSHD2_AUX_V_CNT_ALRM":
                                currentTempData = group.SettingDatas.Where(s => s.Name.Contains("Aux Voltage")).FirstOrDefault();
                                DSHD1D2Trip = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = currentTempData?.ParamDatas.Where(s => s.Name.Contains("DSHD2_AUX_V_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                if (AlarmPickupCount?.Value == "0")
                                    param.Value = "Disabled";
                                break;

                            // Summation outputs add a check ahead of the flag tests. param1 is the
                            // first input of summation 1, taken from the shared Summation Channels
                            // data by exact name. When it reads "None" and Device.FileVersion is
                            // not "401", the output is disabled without looking at the flags.
                            // Otherwise the flags decide as for the plain inputs.
                            case "DSHD1_SUM1_TRIP":
                                // param1 and summationSettings are declared in this section and
                                // reused by the later summation sections in the shared switch
                                // scope. ?. covers only a null summationChannels: if it exists but
                                // its ParamDatas is null, Where receives null and throws
                                // ArgumentNullException.
                                ParamData param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN1_INPUT_CHAN1").FirstOrDefault();
                                // summationSettings comes from the current group, while param1
                                // comes from the single global Summation Channels data. Each group
                                // therefore supplies its own flags, but all groups share the same
                                // input-channel test.
                                SettingData summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 1")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                // Examples: input "None" with a version other than "401" gives
                                // "Disabled". Input "None" with version "401" skips this branch,
                                // so the else-if tests the three flags. A null param1 also falls
                                // through to the flags.
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Count alarm for DSHD1 on summation 1. When the input check fires,
                            // the braces skip both later tests. Otherwise either all flags off or
                            // a "0" threshold disables the alarm.
                            case "DSHD1_SUM1_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN1_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 1")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                // Threshold and flags both come from the group's "Summation 1"
                                // block, not from Summation Channels.
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM1_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                {
                                    param.Value = "Disabled";
                                }
                                else
                                {
                                    // Inside the else branch both tests run in turn. Each only
                                    // writes "Disabled", so swapping them would not change the
                                    // result.
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;
                            // DSHD2 trip on summation 1. The SUM_CHAN1_INPUT_CHAN1 / version check
                            // comes first, then the three DSHD2_SUM1 flags.
                            case "DSHD2_SUM1_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN1_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 1")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on summation 1. The input check comes first;
                            // failing that, all DSHD2_SUM1 flags off or DSHD2_SUM1 threshold "0".
                            case "DSHD2_SUM1_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN1_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 1")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM1_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                // The version test is an ordinary string comparison. A FileVersion
                                // of null or any text other than exactly "401" counts as "not 401"
                                // here.
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                {
                                    param.Value = "Disabled";
                                }
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;

                            // Summation 2 reads SUM_CHAN2_INPUT_CHAN1 from Summation Channels and
                            // its flags from the group's "Summation 2" block. This trip uses the
                            // DSHD1_SUM2 enables.
                            case "DSHD1_SUM2_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN2_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 2")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on summation 2. The input/version check comes
                            // first, and only if that fails do the DSHD1_SUM2 flags and threshold
                            // decide.
                            case "DSHD1_SUM2_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN2_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 2")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM2_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                {
                                    param.Value = "Disabled";
                                }
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;
                            // DSHD2 trip on summation 2. If the input is not "None", or the
                            // version is "401", the three DSHD2_SUM2 flags decide.
                            case "DSHD2_SUM2_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN2_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 2")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on summation 2. The first branch has no braces
                            // here, but the effect is the same as in the brace form used by the
                            // other summation alarms.
                            case "DSHD2_SUM2_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN2_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 2")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM2_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;

                            // Summation 3 uses SUM_CHAN3_INPUT_CHAN1 and the "Summation 3" block.
                            // This DSHD1 trip follows the input check and then the three-flag
                            // rule.
                            case "DSHD1_SUM3_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN3_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 3")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on summation 3. An unused input disables it
                            // outright when the version is not "401"; otherwise flags or a "0"
                            // threshold apply.
                            case "DSHD1_SUM3_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN3_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 3")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM3_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                {
                                    param.Value = "Disabled";
                                }
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;
                            // DSHD2 trip on summation 3, checked against the DSHD2_SUM3 enable
                            // flags after the input check.
                            case "DSHD2_SUM3_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN3_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 3")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on summation 3. Example: input "A", flags Enabled,
                            // threshold "0" → input check fails → threshold test sets "Disabled".
                            case "DSHD2_SUM3_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN3_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 3")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM3_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;

                            // Summation 4 uses SUM_CHAN4_INPUT_CHAN1 and the "Summation 4" block.
                            // This DSHD1 trip follows the same order: input check first, then all
                            // three flags.
                            case "DSHD1_SUM4_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN4_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 4")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD1 count alarm on summation 4. The two-stage rule of the other
                            // summation alarms applies to the DSHD1_SUM4 parameters.
                            case "DSHD1_SUM4_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN4_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 4")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD1_SUM4_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                {
                                    param.Value = "Disabled";
                                }
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;
                            // DSHD2 trip on summation 4. Missing Summation Channels data and a
                            // missing "Summation 4" block together leave the value unchanged.
                            case "DSHD2_SUM4_TRIP":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN4_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 4")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                    param.Value = "Disabled";
                                else if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // DSHD2 count alarm on summation 4 and the last summation case. It is
                            // decided by SUM_CHAN4_INPUT_CHAN1, then the DSHD2_SUM4 flags and
                            // threshold.
                            case "DSHD2_SUM4_CNT_ALRM":
                                param1 = summationChannels?.ParamDatas.Where(x => x.Name == "SUM_CHAN4_INPUT_CHAN1").FirstOrDefault();
                                summationSettings = group.SettingDatas.Where(s => s.Name.Contains("Summation 4")).FirstOrDefault();
                                DSHD1D2Trip = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_NOMINAL_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Pickup = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_FUND_RATIO_ENAB")).FirstOrDefault();
                                DSHD1D2Fundamental = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_TOTAL_SHD_ENAB")).FirstOrDefault();
                                AlarmPickupCount = summationSettings?.ParamDatas.Where(s => s.Name.Contains("DSHD2_SUM4_PKUP_CNT_THRESHOLD")).FirstOrDefault();
                                if (param1?.Value == "None" && Device.FileVersion != "401")
                                {
                                    param.Value = "Disabled";
                                }
                                else
                                {
                                    if (DSHD1D2Trip?.Value == "Disabled" && DSHD1D2Pickup?.Value == "Disabled" && DSHD1D2Fundamental?.Value == "Disabled")
                                        param.Value = "Disabled";
                                    if (AlarmPickupCount?.Value == "0")
                                        param.Value = "Disabled";
                                }
                                break;

                            // From here on, each output depends on a single enable flag. D59
                            // outputs read the first SettingData whose name contains "59". This is
                            // looser than the exact "27" and "50LS" tests below, so any block with
                            // "59" anywhere in its name is chosen if it comes first.
                            case "D59_1_MAIN_OUTPUT":
                                // losstempData is declared here and reused by every following case
                                // through PROLOGIC24, again relying on the shared switch scope.
                                var losstempData = group.SettingDatas.Where(s => s.Name.Contains("59")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D59_1_MAIN_ENAB")).FirstOrDefault();
                                // A single flag reading "Disabled" is sufficient. "Enabled", any
                                // other text, or a missing flag leaves the output alone.
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // D59 element 1 aux output, controlled by D59_1_AUX_ENAB in the same
                            // "59" block.
                            case "D59_1_AUX_OUTPUT":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("59")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D59_1_AUX_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // D59 element 2 main output, controlled by D59_2_MAIN_ENAB.
                            case "D59_2_MAIN_OUTPUT":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("59")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D59_2_MAIN_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // D59 element 2 aux output, controlled by D59_2_AUX_ENAB.
                            case "D59_2_AUX_OUTPUT":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("59")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D59_2_AUX_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Unlike the 59 lookup, this is an exact name match. Only a block
                            // named precisely "27" is used, so a block with a longer name is not
                            // found and the output stays unchanged.
                            case "D27MAIN_OUTPUT":
                                losstempData = group.SettingDatas.Where(s => s.Name == "27").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D27MAIN_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Aux output of the 27 block, disabled when D27AUX_ENAB reads
                            // "Disabled".
                            case "D27AUX_OUTPUT":
                                losstempData = group.SettingDatas.Where(s => s.Name == "27").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D27AUX_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // All 50LS trip outputs share one block found by the exact name
                            // "50LS". Each reads its own enable flag inside it; this one is
                            // D50LS_I1_ENAB.
                            case "D50LS_I1_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_I1_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Input 2 trip, decided by D50LS_I2_ENAB.
                            case "D50LS_I2_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_I2_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Input 3 trip, decided by D50LS_I3_ENAB.
                            case "D50LS_I3_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_I3_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Input 4 trip, decided by D50LS_I4_ENAB.
                            case "D50LS_I4_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_I4_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Summation 1 trip in 50LS, decided only by D50LS_SUM1_ENAB. The
                            // Summation Channels input check is not applied here.
                            case "D50LS_SUM1_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_SUM1_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Summation 2 trip, decided by D50LS_SUM2_ENAB.
                            case "D50LS_SUM2_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_SUM2_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Summation 3 trip, decided by D50LS_SUM3_ENAB.
                            case "D50LS_SUM3_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_SUM3_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Summation 4 trip, decided by D50LS_SUM4_ENAB.
                            case "D50LS_SUM4_TRIP":
                                losstempData = group.SettingDatas.Where(s => s.Name == "50LS").FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("D50LS_SUM4_ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGICn maps to the first block whose name contains "PL n". Within
                            // it, the first parameter whose name contains "ENAB" alone decides.
                            case "PROLOGIC1":
                                // With Contains, "PL 1" also matches "PL 10" through "PL 19", so
                                // whichever of these comes first in SettingDatas is used for
                                // PROLOGIC1.
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 1")).FirstOrDefault();
                                // The flag is found by the generic "ENAB" substring. If the block
                                // holds more than one such parameter, only the first one counts.
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // "PL 2" is likewise a substring of "PL 20" to "PL 24", so list order
                            // decides which block PROLOGIC2 reads.
                            case "PROLOGIC2":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 2")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC3 reads block "PL 3" by the same rule.
                            case "PROLOGIC3":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 3")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC4 reads block "PL 4".
                            case "PROLOGIC4":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 4")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC5 reads block "PL 5".
                            case "PROLOGIC5":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 5")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC6 reads block "PL 6".
                            case "PROLOGIC6":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 6")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC7 reads block "PL 7".
                            case "PROLOGIC7":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 7")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC8 reads block "PL 8".
                            case "PROLOGIC8":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 8")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC9 reads block "PL 9".
                            case "PROLOGIC9":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 9")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // Two-digit numbers start here. "PL 10" is not a substring of "PL 1",
                            // so this lookup cannot pick the single-digit block.
                            case "PROLOGIC10":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 10")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC11":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 11")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC12":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 12")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC13":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 13")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC14":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 14")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC15":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 15")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC16":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 16")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC17":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 17")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC18":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 18")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC19":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 19")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // PROLOGIC20 reads the first block containing "PL 20". A block "PL 2"
                            // does not match, since the substring needs the trailing 0.
                            case "PROLOGIC20":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 20")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC21":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 21")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC22":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 22")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            case "PROLOGIC23":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 23")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                            // This is the last case. Parameter names outside this list, including
                            // any PROLOGIC beyond 24, keep the value they had.
                            case "PROLOGIC24":
                                losstempData = group.SettingDatas.Where(s => s.Name.Contains("PL 24")).FirstOrDefault();
                                DSHD1D2Trip = losstempData?.ParamDatas.Where(s => s.Name.Contains("ENAB")).FirstOrDefault();
                                if (DSHD1D2Trip?.Value == "Disabled")
                                    param.Value = "Disabled";
                                break;
                        }
                    }
                }
            }
        }
    }
}
