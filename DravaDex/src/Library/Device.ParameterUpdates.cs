/*
 * Rewrites the device's loaded settings tree in place. Each private method looks up a SettingGroup
 * in vGroups by key, picks a SettingObject from its vSettingObject by GetName() or by position,
 * and then adds, renames, moves or removes ParamInfo entries in that object's cProperties. Each
 * step is gated on FileType ("4000" or "4500"), and one also on FileVersion, so other file types
 * pass through untouched. New entries are mostly built by calling DeepCopy on an existing entry
 * and overwriting Name, Value and Sequence, so fields not overwritten come from that template.
 * Most lookups use FirstOrDefault and skip a step when a group, object or entry is missing.
 */
using DravaDex.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DravaDex.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Reworks the first object of the SystemParameters group. It thins out zero-valued
        /// WND_INPUT entries and sets every non-INPUT5 one to "NC", and for type 4000 it adds a
        /// winding-count entry. It turns the INPUT5 line into a 51N/87N or 87N Auto line, with
        /// neutral CT ratios copied from the 87N object, and drops the two INPUT5 flag entries. For
        /// an LV reference PT on type 4000, it renames the V1 PT turns ratio to V2.
        /// </summary>
        private void AddWindingInSystemParameter()
        {
            // Each group is looked up with ContainsKey first, so a missing key yields null instead
            // of a KeyNotFoundException from the indexer.
            SettingGroup systemParametersGroup = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
            SettingGroup settingInfoGroup1Group = vGroups.ContainsKey(Device.SettingInfoGroupName) ? vGroups[Device.SettingInfoGroupName] : null;
            // This placeholder stays in use only when the settings info group is absent, and since
            // it is non-null the 87N null checks further down pass in that case. When the group
            // exists, the lookup below replaces it, with null if no object is named "87N".
            SettingObject settingObjSetting87N = new SettingObject("", 1);
            // The pattern match both checks the type and binds the first object; indexing with [0]
            // means the group must hold at least one object.
            if (systemParametersGroup != null && systemParametersGroup.vSettingObject[0] is SettingObject systemParamSettingObj)
            {
                List<ParamInfo> linesToBeRemoved = new List<ParamInfo>();
                // Captured before any renaming or removal; later it serves only as a presence
                // check for an entry ending in INPUT5.
                ParamInfo line51N = systemParamSettingObj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault();
                // There is one counter per input number, and each counts the zero-valued WND_INPUT
                // entries of that input in list order, so only the third such entry of each input
                // is kept and all others are queued for removal. Example: three INPUT1 entries
                // valued "0" give counts 1, 2, 3, so the first two are removed and the third
                // stays; a fourth would be removed too.
                int ipLineBB = 0;
                int opLineBB = 0;
                int ipLineCapBank = 0;
                int riseCBOpen = 0;
                int lineFreq = 0;
                if (settingInfoGroup1Group != null)
                {
                    settingObjSetting87N = settingInfoGroup1Group.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault() as SettingObject;
                }
                // The input number is the second "_"-separated token of the name, e.g.
                // "WND_INPUT3" splits into "WND" and "INPUT3".
                foreach (ParamInfo wind in systemParamSettingObj.cProperties.Where(x => x.Name.Contains("WND_INPUT") && x.Value == "0"))
                {
                    if (wind.Name.Split("_")[1] == "INPUT1")
                    {
                        ipLineBB++;
                        if (ipLineBB != 3)
                        {
                            linesToBeRemoved.Add(wind);
                        }
                    }
                    if (wind.Name.Split("_")[1] == "INPUT2")
                    {
                        opLineBB++;
                        if (opLineBB != 3)
                        {
                            linesToBeRemoved.Add(wind);
                        }
                    }
                    if (wind.Name.Split("_")[1] == "INPUT3")
                    {
                        ipLineCapBank++;
                        if (ipLineCapBank != 3)
                        {
                            linesToBeRemoved.Add(wind);
                        }
                    }
                    if (wind.Name.Split("_")[1] == "INPUT4")
                    {
                        riseCBOpen++;
                        if (riseCBOpen != 3)
                        {
                            linesToBeRemoved.Add(wind);
                        }
                    }
                    // Only this last check has an else branch, so every entry whose token is not
                    // INPUT5, whether INPUT1 to INPUT4 or anything else, is set to "NC", including
                    // entries already queued for removal; INPUT5 entries keep their "0".
                    if (wind.Name.Split("_")[1] == "INPUT5")
                    {
                        lineFreq++;
                        if (lineFreq != 3)
                        {
                            linesToBeRemoved.Add(wind);
                        }
                    }
                    else
                    {
                        wind.Value = "NC";
                    }
                }
                // Removal happens after the loop because the loop enumerates cProperties through
                // the Where query, and changing a standard collection while it is being enumerated
                // throws.
                foreach (var line in linesToBeRemoved)
                {
                    systemParamSettingObj.cProperties.Remove(line);
                }
                // These two flag entries decide below which kind of INPUT5 line is built; their
                // names do not contain "WND_INPUT", so the loop above never touched them.
                var iNPUT511N = systemParamSettingObj.cProperties.Where(x => x.Name == "IN51N_INPUT5").FirstOrDefault();
                var iNPUT587NAUTO = systemParamSettingObj.cProperties.Where(x => x.Name == "IN87NAUTO_INPUT5").FirstOrDefault();
                // Taken before NAMEPLATE_WINDINGS and the INPUT5A to INPUT5C entries are added, so
                // the new CT entries are numbered on from the last original entry's Sequence, e.g.
                // 40 gives 41, 42 and 43. Requires cProperties to be non-empty.
                int lastSequence = systemParamSettingObj.cProperties.LastOrDefault().Sequence;
                // Stays 2 unless type 4000 finds a "TV" winding input; only then is INPUT5C
                // created.
                int numberOfWindings = 2;
                // The NAMEPLATE_WINDINGS entry exists only for type 4000; it gets the fixed
                // Sequence 2 but is appended at the end of the list.
                if (FileType == "4000")
                {
                    ParamInfo windings = new ParamInfo
                    {
                        Name = "NAMEPLATE_WINDINGS",
                        Value = "2 Winding",
                        Sequence = 2
                    };
                    // Any WND_INPUT entry valued "TV" switches the entry to three windings, and
                    // the loop stops at the first hit.
                    foreach (ParamInfo pr in systemParamSettingObj.cProperties.Where(x => x.Name.Contains("WND_INPUT")))
                    {
                        if (pr.Value == "TV")
                        {
                            windings.Value = "3 Winding";
                            numberOfWindings = 3;
                            break;
                        }
                    }
                    systemParamSettingObj.cProperties.Add(windings);
                }

                // 51N/87N takes precedence, so when both flags are "1" only this branch runs. Both
                // branches also need an INPUT5 entry and a non-null 87N object.
                if (iNPUT511N?.Value == "1" && line51N != null && settingObjSetting87N != null)
                {
                    // The second lookup finds the same entry, because the new name still ends with
                    // INPUT5 and its position in the list is unchanged.
                    systemParamSettingObj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Name = "WND_INPUT5";
                    systemParamSettingObj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Value = "51N/87N";

                    // A missing ratio entry gives null, which then becomes the Value of the new
                    // entry through the ?. operator.
                    var lineBBns50HVTR = settingObjSetting87N.cProperties.Where(x => x.Name == "D87NHV_NEU_CTRATIO").FirstOrDefault();
                    var lineBBns50LVTR = settingObjSetting87N.cProperties.Where(x => x.Name == "D87NLV_NEU_CTRATIO").FirstOrDefault();
                    var lineBBns50TVTR = settingObjSetting87N.cProperties.Where(x => x.Name == "D87NTV_NEU_CTRATIO").FirstOrDefault();

                    // This branch always adds the HV and LV ratios, and adds the TV one only for
                    // three windings.
                    ParamInfo line51N87NHVCT = new ParamInfo
                    {
                        Name = "INPUT5A",
                        Value = lineBBns50HVTR?.Value,
                        Sequence = lastSequence + 1
                    };
                    ParamInfo line51N87NLVCT = new ParamInfo
                    {
                        Name = "INPUT5B",
                        Value = lineBBns50LVTR?.Value,
                        Sequence = lastSequence + 2
                    };
                    systemParamSettingObj.cProperties.Add(line51N87NHVCT);
                    systemParamSettingObj.cProperties.Add(line51N87NLVCT);
                    if (numberOfWindings == 3)
                    {
                        ParamInfo line51N87NTVCT = new ParamInfo
                        {
                            Name = "INPUT5C",
                            Value = lineBBns50TVTR?.Value,
                            Sequence = lastSequence + 3
                        };
                        systemParamSettingObj.cProperties.Add(line51N87NTVCT);
                    }
                }
                else if (iNPUT587NAUTO?.Value == "1" && line51N != null && settingObjSetting87N != null)
                {
                    // 87N Auto carries only the HV neutral CT ratio, as INPUT5A, whatever the
                    // winding count.
                    systemParamSettingObj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Name = "WND_INPUT5";
                    systemParamSettingObj.cProperties.Where(x => x.Name.EndsWith("INPUT5")).FirstOrDefault().Value = "87N Auto";
                    var lineBBns50HVTR = settingObjSetting87N.cProperties.Where(x => x.Name == "D87NHV_NEU_CTRATIO").FirstOrDefault();
                    ParamInfo line51N87NHVCT = new ParamInfo
                    {
                        Name = "INPUT5A",
                        Value = lineBBns50HVTR?.Value,
                        Sequence = lastSequence + 1
                    };
                    systemParamSettingObj.cProperties.Add(line51N87NHVCT);
                }
                // The flags are removed only when both exist; if just one is present it stays in
                // the list.
                if (iNPUT587NAUTO != null && iNPUT511N != null)
                {
                    systemParamSettingObj.cProperties.Remove(iNPUT587NAUTO);
                    systemParamSettingObj.cProperties.Remove(iNPUT511N);
                }
                // For type 4000 with an LV reference PT, the PT turns ratio is renamed from V1 to
                // V2 and its Sequence is raised by three.
                ParamInfo referencePTPosition1 = systemParamSettingObj.cProperties.Where(x => x.Name == "NAMEPLATE_REFERENCE_PT").FirstOrDefault();
                if (referencePTPosition1 != null && FileType == "4000" && referencePTPosition1.Value == "LV")
                {
                    // Expects a V1_PT_TURNS_RATIO entry. The second lookup finds the first entry
                    // now named V2_PT_TURNS_RATIO, which is the renamed one unless an earlier
                    // entry already had that name.
                    systemParamSettingObj.cProperties.Where(z => z.Name == "V1_PT_TURNS_RATIO").FirstOrDefault().Name = "V2_PT_TURNS_RATIO";
                    systemParamSettingObj.cProperties.Where(z => z.Name == "V2_PT_TURNS_RATIO").FirstOrDefault().Sequence += 3;
                }
            }
        }

        /// <summary>
        /// For type 4000, adds a D60_PCK_DLY entry valued "10 seconds" to the "60" object of the
        /// settings info group, modelled on that object's first entry whose name ends with ENABLED.
        /// </summary>
        private void AddPickupTimeDelayTo60()
        {
            ParamInfo pickupTimeDelayParam = null;
            if (FileType == "4000")
            {
                SettingGroup settingsInfoGroup1 = vGroups.ContainsKey(Device.SettingInfoGroupName) ? vGroups[Device.SettingInfoGroupName] : null;
                if (settingsInfoGroup1 != null)
                {
                    SettingObject relay60Group = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "60").FirstOrDefault() as SettingObject;
                    if (relay60Group != null)
                    {
                        ParamInfo enabled = relay60Group.cProperties.Where(item => item.Name.EndsWith("ENABLED")).FirstOrDefault();
                        if (enabled != null)
                        {
                            // The copy keeps the template's other fields. Its Sequence goes one
                            // past ENABLED's, e.g. 7 becomes 8, while the entry itself is appended
                            // at the end of the list.
                            pickupTimeDelayParam = enabled.DeepCopy();
                            pickupTimeDelayParam.Name = "D60_PCK_DLY";
                            pickupTimeDelayParam.Value = "10 seconds";
                            pickupTimeDelayParam.Sequence += 1;
                            relay60Group.cProperties.Add(pickupTimeDelayParam);
                            pickupTimeDelayParam = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For type 4500 at file version 603 or 604, moves INPUT_TYPE out of the "Line Parameters"
        /// object into the system parameters. It then adds a repeated form of its value as an
        /// input-type entry to the 67, 67N, 49, Through Fault Monitor and 50/51 objects, each only
        /// if that object exists.
        /// </summary>
        private void AddInputTypeToSystemParamThroughFaultD5051D49D67D67N()
        {
            ParamInfo input5051 = null;
            ParamInfo dthroughInputType = null;
            ParamInfo d67InputType = null;
            ParamInfo d67NInputType = null;
            ParamInfo d49InputType = null;
            ParamInfo d50_51HVInputType = null;
            ParamInfo inputType50 = null;
            ParamInfo inputType5051 = null;
            if (FileType == "4500")
            {
                if (FileVersion == "603" || FileVersion == "604")
                {
                    SettingGroup settingsInfoGroup1 = vGroups.ContainsKey(Device.SettingInfoGroupName) ? vGroups[Device.SettingInfoGroupName] : null;
                    SettingGroup systemParamsGroup = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
                    if (settingsInfoGroup1 != null)
                    {
                        SettingObject lineParameters = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "Line Parameters").FirstOrDefault() as SettingObject;
                        if (lineParameters != null && lineParameters.cProperties.Any(x => x.Name == "INPUT_TYPE"))
                        {
                            // The Any() check above guarantees this entry exists, so input5051 is
                            // non-null from here on.
                            input5051 = lineParameters.cProperties.Where(x => x.Name == "INPUT_TYPE").FirstOrDefault();
                            // The move happens only when SystemParameters has a first object;
                            // otherwise INPUT_TYPE stays in Line Parameters, but the copies below
                            // are still made.
                            SettingObject systemParamsRelay = systemParamsGroup?.vSettingObject?.FirstOrDefault() as SettingObject;
                            if (systemParamsRelay != null)
                            {
                                inputType50 = input5051.DeepCopy();

                                inputType50.Sequence = 200;
                                systemParamsRelay.cProperties.Add(inputType50);
                                // input5051 is still referenced after its removal, so it goes on
                                // serving as the source of the repeated value.
                                lineParameters.cProperties.Remove(input5051);
                            }
                            // Starts from one copy of the value and appends ";" plus the value
                            // seven times, giving eight values in all. Example: "X" becomes
                            // "X;X;X;X;X;X;X;X". An empty or null value is left as it is.
                            inputType5051 = input5051.DeepCopy();
                            for (int i = 0; i < 7; i++)
                            {
                                if (!string.IsNullOrEmpty(input5051?.Value))
                                {
                                    inputType5051.Value = inputType5051.Value + ";" + input5051?.Value;
                                }
                            }

                            var lineParameters2 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "67").FirstOrDefault() as SettingObject;
                            if (lineParameters2 != null)
                            {
                                d67InputType = inputType5051.DeepCopy();
                                d67InputType.Name = "D67_INPUT_TYPE";
                                // Count is read before the Add, so the new entry's Sequence equals
                                // the list's new size, e.g. five entries give Sequence 6; 67N and
                                // Through Fault Monitor follow the same rule.
                                d67InputType.Sequence = lineParameters2.cProperties.Count() + 1;
                                lineParameters2.cProperties.Add(d67InputType);
                            }

                            var lineParameters3 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "67N").FirstOrDefault() as SettingObject;
                            if (lineParameters3 != null)
                            {
                                d67NInputType = inputType5051.DeepCopy();
                                d67NInputType.Name = "D67N_INPUT_TYPE";
                                d67NInputType.Sequence = lineParameters3.cProperties.Count() + 1;
                                lineParameters3.cProperties.Add(d67NInputType);
                            }

                            var lineParameters9 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "49").FirstOrDefault() as SettingObject;
                            if (lineParameters9 != null)
                            {
                                d49InputType = inputType5051.DeepCopy();
                                d49InputType.Name = "D49_INPUT_TYPE";
                                // Unlike the other targets, the 49 entry gets the fixed Sequence
                                // 200, the same number used for the system-parameter copy.
                                d49InputType.Sequence = 200;
                                lineParameters9.cProperties.Add(d49InputType);
                            }

                            var lineParameters11 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "Through Fault Monitor").FirstOrDefault() as SettingObject;
                            if (lineParameters11 != null)
                            {
                                dthroughInputType = inputType5051.DeepCopy();
                                dthroughInputType.Name = "Through Fault Monitor_INPUT_TYPE";
                                dthroughInputType.Sequence = lineParameters11.cProperties.Count() + 1;
                                lineParameters11.cProperties.Add(dthroughInputType);
                            }

                            var lineParameters12 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "50/51").FirstOrDefault() as SettingObject;
                            if (lineParameters12 != null)
                            {
                                d50_51HVInputType = inputType5051.DeepCopy();
                                d50_51HVInputType.Name = "D50_51HV_INPUT_TYPE";
                                // One less than the first entry's Sequence, so by Sequence it
                                // sorts before that entry even though it is appended at the end;
                                // the object must already hold at least one entry.
                                d50_51HVInputType.Sequence = lineParameters12.cProperties.First().Sequence - 1;
                                lineParameters12.cProperties.Add(d50_51HVInputType);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies neutral CT ratios from the 87N object into the 50G/51G object, inserting each
        /// right after the matching winding TR entry, and then renumbers 50G/51G. Type 4000 handles
        /// HV, LV and TV; type 4500 handles only HV and LV.
        /// </summary>
        private void AddCTTurnsRatioAndNeuCTRatioTo50N51N()
        {
            ParamInfo cTTurnsRatio = null;
            if (FileType == "4000")
            {
                // This method looks up the group by the literal key "SettingInfoGroup1", not by
                // Device.SettingInfoGroupName.
                SettingGroup settingsInfoGroup1 = vGroups.ContainsKey("SettingInfoGroup1") ? vGroups["SettingInfoGroup1"] : null;

                if (settingsInfoGroup1 != null)
                {
                    SettingObject lineParameters = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "50G/51G").FirstOrDefault() as SettingObject;
                    SettingObject lineParameters2 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault() as SettingObject;
                    if (lineParameters != null && lineParameters2 != null)
                    {
                        var HVTR = lineParameters2.cProperties.Where(x => x.Name.EndsWith("HV_NEU_CTRATIO")).FirstOrDefault();
                        if (HVTR != null)
                        {
                            // The copy is renamed D50_51NHV_NEU_CTRATIO. If 50G/51G has no entry
                            // ending in HV_TR, the copy is never inserted and is dropped.
                            cTTurnsRatio = HVTR.DeepCopy();
                            cTTurnsRatio.Name = "D50_51NHV_NEU_CTRATIO";
                            var hv_TR = lineParameters.cProperties.Where(x => x.Name.EndsWith("HV_TR")).FirstOrDefault();
                            if (hv_TR != null)
                            {
                                // IndexOf is taken fresh for each winding, so positions shifted by
                                // an earlier insertion do not misplace later ones. Example: HV_TR
                                // at index 3 puts the copy at index 4.
                                var hv_TR_index = lineParameters.cProperties.IndexOf(hv_TR);
                                lineParameters.cProperties.Insert(hv_TR_index + 1, cTTurnsRatio);
                            }
                        }
                        cTTurnsRatio = null;
                        var LVTR = lineParameters2.cProperties.Where(x => x.Name.EndsWith("LV_NEU_CTRATIO")).FirstOrDefault();
                        if (LVTR != null)
                        {
                            cTTurnsRatio = LVTR.DeepCopy();
                            cTTurnsRatio.Name = "D50_51NLV_NEU_CTRATIO";
                            var lv_TR = lineParameters.cProperties.Where(x => x.Name.EndsWith("LV_TR")).FirstOrDefault();
                            if (lv_TR != null)
                            {
                                var lv_TR_index = lineParameters.cProperties.IndexOf(lv_TR);
                                lineParameters.cProperties.Insert(lv_TR_index + 1, cTTurnsRatio);
                            }
                        }
                        cTTurnsRatio = null;
                        // Only the type 4000 branch handles the TV winding.
                        var TVTR = lineParameters2.cProperties.Where(x => x.Name.EndsWith("TV_NEU_CTRATIO")).FirstOrDefault();
                        if (TVTR != null)
                        {
                            cTTurnsRatio = TVTR.DeepCopy();
                            cTTurnsRatio.Name = "D50_51NTV_NEU_CTRATIO";
                            var tv_TR = lineParameters.cProperties.Where(x => x.Name.EndsWith("TV_TR")).FirstOrDefault();
                            if (tv_TR != null)
                            {
                                var tv_TR_index = lineParameters.cProperties.IndexOf(tv_TR);
                                lineParameters.cProperties.Insert(tv_TR_index + 1, cTTurnsRatio);
                            }
                        }
                        // Renumbers every entry by its list position, starting at 2, so the
                        // inserted copies take Sequence numbers in order. Example: four entries
                        // get 2, 3, 4 and 5.
                        int sequence = 2;
                        foreach (ParamInfo pr in lineParameters.cProperties)
                        {
                            pr.Sequence = sequence;
                            sequence++;
                        }
                    }
                }
            }
            else if (FileType == "4500")
            {
                // Runs the same HV and LV steps as type 4000, without TV.
                var settingsInfoGroup1 = vGroups.ContainsKey("SettingInfoGroup1") ? vGroups["SettingInfoGroup1"] : null;
                if (settingsInfoGroup1 != null)
                {
                    SettingObject lineParameters = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "50G/51G").FirstOrDefault() as SettingObject;
                    SettingObject lineParameters2 = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault() as SettingObject;
                    if (lineParameters != null && lineParameters2 != null)
                    {
                        var HVTR = lineParameters2.cProperties.Where(x => x.Name.EndsWith("HV_NEU_CTRATIO")).FirstOrDefault();
                        if (HVTR != null)
                        {
                            cTTurnsRatio = HVTR.DeepCopy();
                            cTTurnsRatio.Name = "D50_51NHV_NEU_CTRATIO";
                            var hv_TR = lineParameters.cProperties.Where(x => x.Name.EndsWith("HV_TR")).FirstOrDefault();
                            if (hv_TR != null)
                            {
                                var hv_TR_index = lineParameters.cProperties.IndexOf(hv_TR);
                                lineParameters.cProperties.Insert(hv_TR_index + 1, cTTurnsRatio);
                            }
                        }
                        cTTurnsRatio = null;
                        var LVTR = lineParameters2.cProperties.Where(x => x.Name.EndsWith("LV_NEU_CTRATIO")).FirstOrDefault();
                        if (LVTR != null)
                        {
                            cTTurnsRatio = LVTR.DeepCopy();
                            cTTurnsRatio.Name = "D50_51NLV_NEU_CTRATIO";
                            var lv_TR = lineParameters.cProperties.Where(x => x.Name.EndsWith("LV_TR")).FirstOrDefault();
                            if (lv_TR != null)
                            {
                                var lv_TR_index = lineParameters.cProperties.IndexOf(lv_TR);
                                lineParameters.cProperties.Insert(lv_TR_index + 1, cTTurnsRatio);
                            }
                        }
                        int sequence = 2;
                        // Here the loop stops one short of the end, so the last entry keeps its
                        // old Sequence. Example: with five entries, the first four get 2 to 5.
                        for (int i = 0; i < lineParameters.cProperties.Count() - 1; i++)
                        {
                            lineParameters.cProperties[i].Sequence = sequence;
                            sequence++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For type 4000, adds an AI_MODEL entry valued "12CT and 6PT" to the "Relay" object of the
        /// Identification group, using that object's FREQ entry as the template.
        /// </summary>
        private void AddAnalogInputConfigToAll4000Versions()
        {
            ParamInfo analogInputConfig = null;
            if (FileType == "4000")
            {
                SettingGroup settingsInfoGroup1 = vGroups.ContainsKey("Identification") ? vGroups["Identification"] : null;
                if (settingsInfoGroup1 != null)
                {
                    SettingObject inverseTimeNeutralOverCurrent = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "Relay").FirstOrDefault() as SettingObject;
                    if (inverseTimeNeutralOverCurrent != null)
                    {
                        ParamInfo freq = inverseTimeNeutralOverCurrent.cProperties.Where(item => item.Name == "FREQ").FirstOrDefault();
                        if (freq != null)
                        {
                            // Other fields come from FREQ. Sequence is FREQ's plus one, and the
                            // entry is appended at the end of the list.
                            analogInputConfig = freq.DeepCopy();
                            analogInputConfig.Name = "AI_MODEL";
                            analogInputConfig.Value = "12CT and 6PT";
                            analogInputConfig.Sequence += 1;
                            inverseTimeNeutralOverCurrent.cProperties.Add(analogInputConfig);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For type 4500, deletes the LV and TV input-type entries from the 50/51 object if
        /// present; for each name, only its first match is removed.
        /// </summary>
        private void RemoveLVAndTVInputTypeFrom5051()
        {
            if (FileType == "4500")
            {
                SettingGroup settingsInfoGroup1 = vGroups.ContainsKey(Device.SettingInfoGroupName) ? vGroups[Device.SettingInfoGroupName] : null;
                if (settingsInfoGroup1 != null)
                {
                    SettingObject inverseTimeOverCurrent = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "50/51").FirstOrDefault() as SettingObject;
                    if (inverseTimeOverCurrent != null)
                    {
                        ParamInfo lVInputType = inverseTimeOverCurrent.cProperties.Where(x => x.Name == "D50_51LV_INPUT_TYPE").FirstOrDefault();
                        if (lVInputType != null)
                        {
                            inverseTimeOverCurrent.cProperties.Remove(lVInputType);
                        }
                        ParamInfo tVInputType = inverseTimeOverCurrent.cProperties.Where(x => x.Name == "D50_51TV_INPUT_TYPE").FirstOrDefault();
                        if (tVInputType != null)
                        {
                            inverseTimeOverCurrent.cProperties.Remove(tVInputType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For type 4500, deletes D50_51NLV_INPUT_TYPE from the 50G/51G object and moves
        /// D50_51NHV_INPUT_TYPE to Sequence 1.
        /// </summary>
        private void RemoveLVAndTVMeasurementFrom50N51N()
        {
            if (FileType == "4500")
            {
                SettingGroup settingsInfoGroup1 = vGroups.ContainsKey(Device.SettingInfoGroupName) ? vGroups[Device.SettingInfoGroupName] : null;
                if (settingsInfoGroup1 != null)
                {
                    SettingObject inverseTimeNeutralOverCurrent = settingsInfoGroup1.vSettingObject.Where(x => x.GetName() == "50G/51G").FirstOrDefault() as SettingObject;
                    if (inverseTimeNeutralOverCurrent != null)
                    {
                        ParamInfo lVInputType = inverseTimeNeutralOverCurrent.cProperties.Where(x => x.Name == "D50_51NLV_INPUT_TYPE").FirstOrDefault();
                        if (lVInputType != null)
                        {
                            inverseTimeNeutralOverCurrent.cProperties.Remove(lVInputType);
                        }
                        ParamInfo hVInputType = inverseTimeNeutralOverCurrent.cProperties.Where(x => x.Name == "D50_51NHV_INPUT_TYPE").FirstOrDefault();
                        if (hVInputType != null)
                        {
                            // Sequence 1 is below the 2 from which
                            // AddCTTurnsRatioAndNeuCTRatioTo50N51N starts renumbering this object,
                            // so the HV input type sorts first whenever this runs after that
                            // renumbering.
                            hVInputType.Sequence = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For type 4000, moves the TOPOIL entry from the first object of the RECORD group to the
        /// first object of SystemParameters, giving it Sequence 100.
        /// </summary>
        private void UpdateSystemParametersWithTopoilFromRecord()
        {
            ParamInfo topOil = null;
            if (FileType == "4000")
            {
                var systemParamsGroup = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
                var record = vGroups.ContainsKey("RECORD") ? vGroups["RECORD"] : null;
                if (record != null)
                {
                    SettingObject systemParamsRelay = systemParamsGroup?.vSettingObject?.FirstOrDefault() as SettingObject;
                    SettingObject recordSettingObj = record.vSettingObject.FirstOrDefault() as SettingObject;
                    if (recordSettingObj != null && systemParamsRelay != null)
                    {
                        // Both groups must yield a first object. If either one is missing, or
                        // TOPOIL is absent, the RECORD entry is left in place.
                        ParamInfo TOPOIL = recordSettingObj.cProperties.FirstOrDefault(x => x.Name == "TOPOIL");
                        if (TOPOIL != null)
                        {
                            topOil = TOPOIL.DeepCopy();

                            topOil.Sequence = 100;
                            systemParamsRelay.cProperties.Add(topOil);
                            // The original is removed only after its copy has been added, so
                            // TOPOIL ends up in exactly one of the two objects.
                            recordSettingObj.cProperties.Remove(TOPOIL);
                        }
                    }
                }
            }
        }
    }
}
