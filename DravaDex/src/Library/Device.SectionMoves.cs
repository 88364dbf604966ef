/*
 * Reworks a device's parsed setting groups by copying, moving, pruning and renumbering properties
 * between named setting objects. Each method finds its groups in vGroups and its setting objects
 * by GetName(), and only does its main work when those lookups succeed. It then edits the objects'
 * cProperties lists in place: copies are made with DeepCopy, given new names or Sequence values,
 * and added to the target, and on a move the source entry is removed. Results depend on FileType
 * ("4500" or "4000") and FileVersion, and on values read from the data, such as the relay's
 * IO_MODEL or whether the aux CT input is "Enabled". AddPhaseParameterFrom79To50BF calls
 * AddParametersFrom79ToScheme before it strips 79's select and BFI entries. The 79 and Scheme
 * Selector objects are renumbered from fixed name tables.
 */
#region Using Directives
using System.Collections.Generic;
using System.Linq;
using DravaDex.ExtensionMethods;
#endregion

namespace DravaDex.Library {
    public partial class Device : SettingObject {
        #region Update functions
        /// <summary>
        /// Removes Output Matrix inputs that the relay's I/O model does not have. The model is the
        /// Value of the Relay object's IO_MODEL property. For FileType "4500", the two 16DI models
        /// drop INPUT17 to INPUT24, and "8DI and 8DO" drops INPUT9 to INPUT24. For "4000", "9DI and
        /// 14DO" drops INPUT10 to INPUT20. Any other model or file type leaves the matrix as it is.
        /// </summary>
        private void UpdateOutputMatrixAccordingtoRelay() {
            #region Variables
            ParamInfo tmpPropForHardwareType = null;
            // The SettingInfoGroupName group is the one searched for "Output Matrix" below. The
            // "Identification" group is the one searched for "Relay".
            SettingGroup tmpSettingGroupForIdentification = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            SettingGroup tmpSettingGroupForOutputMatrix = vGroups.ContainsKey("Identification") ? vGroups["Identification"] : null;
            #endregion

            #region Only run when Identification and Output Matrix section exist
            if (tmpSettingGroupForIdentification != null && tmpSettingGroupForOutputMatrix != null) {
                // The Relay object is taken from the Identification group, and Output Matrix from
                // the SettingInfoGroupName group. FirstOrDefault gives null when no object has the
                // name, and the check below then skips all removals.
                SettingObject tmpSettingObjectForIdentification = (SettingObject)tmpSettingGroupForOutputMatrix.vSettingObject.Where(x => x.GetName() == "Relay").FirstOrDefault();
                SettingObject tmpSettingObjectForOutputMatrix = (SettingObject)tmpSettingGroupForIdentification.vSettingObject.Where(x => x.GetName() == "Output Matrix").FirstOrDefault();

                #region Only run when Relay and Output Matrix have the data
                if (tmpSettingObjectForIdentification != null && tmpSettingObjectForOutputMatrix != null) {
                    // Only the first property named IO_MODEL is read. The switches below compare
                    // its Value text exactly, case included, with each model name.
                    tmpPropForHardwareType = tmpSettingObjectForIdentification.cProperties.Where(x => x.Name == "IO_MODEL").FirstOrDefault();

                    #region Remove Relay from Output Matrix
                    // FileType must equal "4500" or "4000" exactly; any other value falls through
                    // and changes nothing.
                    switch (FileType) {
                        case "4500":
                            switch (tmpPropForHardwareType.Value) {
                                case "16DI and 24DO":                                      //16DI and 24DO
                                case "16DI and 16DO":                                      //16DI and 16DO
                                    // Both 16DI models remove the same eight names, INPUT17
                                    // through INPUT24. Names that are not present are skipped, and
                                    // inputs outside the range stay.
                                    for (int i = 17; i <= 24; i++) {
                                        // Exists and then Where find at most the first property
                                        // with this name. If a name appears twice, only one entry
                                        // is removed for each value of i.
                                        ParamInfo tmpPropToBeRemoved = tmpSettingObjectForOutputMatrix.cProperties.Exists(x => x.Name == "INPUT" + i) ? tmpSettingObjectForOutputMatrix.cProperties.Where(x => x.Name == "INPUT" + i).FirstOrDefault() : null;
                                        if (tmpPropToBeRemoved != null) {
                                            tmpSettingObjectForOutputMatrix.cProperties.Remove(tmpPropToBeRemoved);
                                        }
                                    }
                                    // Returning here has the same effect as breaking, because no
                                    // code follows the outer switch.
                                    return;
                                case "8DI and 8DO":                                        //8DI and 8DO
                                    // For the 8DI model, i runs from 9 to 24. That tries 16 names,
                                    // so only inputs below INPUT9 stay.
                                    for (int i = 9; i <= 24; i++) {
                                        ParamInfo tmpPropToBeRemoved = tmpSettingObjectForOutputMatrix.cProperties.Exists(x => x.Name == "INPUT" + i) ? tmpSettingObjectForOutputMatrix.cProperties.Where(x => x.Name == "INPUT" + i).FirstOrDefault() : null;
                                        if (tmpPropToBeRemoved != null) {
                                            tmpSettingObjectForOutputMatrix.cProperties.Remove(tmpPropToBeRemoved);
                                        }
                                    }
                                    return;
                            }
                            break;
                        case "4000":
                            switch (tmpPropForHardwareType.Value) {
                                case "9DI and 14DO":                                       //9DI and 14DO
                                    // For the 4000 model with nine inputs, INPUT10 through INPUT20
                                    // are removed, which is 11 names.
                                    for (int i = 10; i <= 20; i++) {
                                        ParamInfo tmpPropToBeRemoved = tmpSettingObjectForOutputMatrix.cProperties.Exists(x => x.Name == "INPUT" + i) ? tmpSettingObjectForOutputMatrix.cProperties.Where(x => x.Name == "INPUT" + i).FirstOrDefault() : null;
                                        if (tmpPropToBeRemoved != null) {
                                            tmpSettingObjectForOutputMatrix.cProperties.Remove(tmpPropToBeRemoved);
                                        }
                                    }
                                    break;
                            }
                            break;
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region Move
        /// <summary>
        /// Copies Line Parameters settings into the first setting object of the SystemParameters
        /// group, each with a BRISAREN_ prefix and a Sequence value. VOLTAGE is copied for every
        /// file type and stays in Line Parameters. For 4500 files other than version 601, VOLTAGE
        /// is copied twice more as PT primaries, and names containing _IG2_CT_ or _I2_CT_ are
        /// dropped when the aux CT input is enabled. For 4000 files, PT_RATIO, CCVT_ENAB,
        /// AUX_CT_INPUT_ENAB and CT_RATIO are moved: each is copied in and then removed from Line.
        /// </summary>
        private void AddParametersFromLineToSystemParameters() {
            #region Variables
            ParamInfo tmpPropClone = null;
            ParamInfo tmpProp = null;
            ParamInfo tmpPropForSeq = null;
            SettingGroup tmpSettingGroupForSettingInfoGroup = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            SettingGroup tmpSettingGroupForSystemParameters = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;
            #endregion

            #region Only run when Setting_Info_Group_1 section exists
            if (tmpSettingGroupForSettingInfoGroup != null && tmpSettingGroupForSystemParameters != null) {
                // Every copy made by this method goes into this one object, the first in
                // SystemParameters.
                SettingObject tmpSysParaSettingObj = (SettingObject)tmpSettingGroupForSystemParameters.vSettingObject.FirstOrDefault();
                // The distance-units property is found by suffix, so any prefix matches. Its
                // Sequence is the anchor for placing the voltage copy.
                tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("_DISTANCE_UNITS")).FirstOrDefault();
                SettingObject tmpSettingObjForLine = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "Line Parameters").FirstOrDefault();
                // Without a Line Parameters object, the method returns before System Parameters is
                // changed. The lookups above only read.
                if (tmpSettingObjForLine == null) {
                    return;
                }
                // VOLTAGE is the source for this copy and, for 4500 files, for both PT primary
                // copies below. The Line entry itself is left in place.
                tmpProp = tmpSettingObjForLine.cProperties.Where(x => x.Name == "VOLTAGE").FirstOrDefault();

                #region Copy from Line, modify and assign to System Parameters
                tmpPropClone = tmpProp.DeepCopy();
                // The "BRISAREN_" prefix marks the moved setting in System Parameters. For example,
                // "VOLTAGE" becomes "BRISAREN_VOLTAGE".
                tmpPropClone.Name = "BRISAREN_" + tmpPropClone.Name;
                // The voltage copy sits just before the distance-units setting. For example, if
                // that setting is at Sequence 12, the copy gets 11. Without that setting the copy
                // keeps its Line sequence.
                if (tmpPropForSeq != null) {
                    tmpPropClone.Sequence = tmpPropForSeq.Sequence - 1;
                }
                tmpSysParaSettingObj.cProperties.Add(tmpPropClone);

                // Add settigns from Line (Voltage and PT Ratio) to System Parameters
                if (FileType == "4500" && FileVersion != "601") {
                    // Each PT primary entry starts from a fresh DeepCopy of VOLTAGE. It gets a
                    // fixed Sequence, 26 for V1, rather than a value taken from the anchor.
                    tmpPropClone = null;
                    tmpPropForSeq = null;
                    tmpPropClone = tmpProp.DeepCopy();
                    tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("V1_PT_SECONDARY")).FirstOrDefault();
                    tmpPropClone.Name = "BRISAREN_V1_PT_PRIMARY";
                    tmpPropClone.Sequence = 26;
                    // Replace swaps every occurrence of "Pri" in the Value text. A Value that does
                    // not contain it is left unchanged.
                    tmpPropClone.Value = tmpPropClone.Value.Replace("Pri", "(Ph-Ph)");
                    tmpSysParaSettingObj.cProperties.Add(tmpPropClone);

                    tmpPropClone = null;
                    tmpPropForSeq = null;
                    tmpPropClone = tmpProp.DeepCopy();
                    tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("V1_PT_SECONDARY")).FirstOrDefault();
                    // The V2 entry repeats the V1 steps with its own name and Sequence 29.
                    tmpPropClone.Name = "BRISAREN_V2_PT_PRIMARY";
                    tmpPropClone.Sequence = 29;
                    tmpPropClone.Value = tmpPropClone.Value.Replace("Pri", "(Ph-Ph)");
                    tmpSysParaSettingObj.cProperties.Add(tmpPropClone);

                    // Looks in System Parameters, not Line, for the first property ending
                    // AUX_CT_INPUT_ENAB. Its Value must equal "Enabled" exactly for the removals
                    // to run.
                    ParamInfo tmpPropCheckIfAUXCTAvailable = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("AUX_CT_INPUT_ENAB")).FirstOrDefault();

                    if (tmpPropCheckIfAUXCTAvailable.Value == "Enabled") {
                        // ToList takes a snapshot first, so the loop can remove from cProperties
                        // while it iterates. Every property whose name contains either substring
                        // is removed.
                        List<ParamInfo> tmpListIgCTPropsToBeRemove = tmpSysParaSettingObj.cProperties.Where(x => x.Name.Contains("_IG2_CT_") || x.Name.Contains("_I2_CT_")).ToList();
                        foreach (ParamInfo ipropCT in tmpListIgCTPropsToBeRemove) {
                            tmpSysParaSettingObj.cProperties.Remove(ipropCT);
                        }
                    }
                }
                #endregion

                // For 4000 files, each setting is moved the same way. It is deep-copied with a
                // BRISAREN_ name, added to System Parameters, and then its original is removed
                // from Line.
                if (FileType == "4000") {
                    tmpPropClone = null;
                    tmpPropForSeq = null;

                    #region Look for the properties whose sequence will be used for creating new  properties
                    tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("V2_PT_RATIO")).FirstOrDefault();
                    tmpProp = tmpSettingObjForLine.cProperties.Where(x => x.Name == "PT_RATIO").FirstOrDefault();
                    tmpPropClone = tmpProp.DeepCopy();
                    // PT ratio becomes "BRISAREN_V1_PT_RATIO" at Sequence 28, and CCVT follows at 25.
                    tmpPropClone.Sequence = 28;
                    tmpPropClone.Name = "BRISAREN_V1_" + tmpPropClone.Name;
                    tmpSysParaSettingObj.cProperties.Add(tmpPropClone);
                    // The original reference read from Line is removed, not the clone, so the
                    // clone stays in System Parameters.
                    tmpSettingObjForLine.cProperties.Remove(tmpProp);

                    tmpPropClone = null;
                    tmpPropForSeq = null;
                    tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("V1_PT_RATIO")).FirstOrDefault();
                    tmpProp = tmpSettingObjForLine.cProperties.Where(x => x.Name == "CCVT_ENAB").FirstOrDefault();
                    tmpPropClone = tmpProp.DeepCopy();
                    tmpPropClone.Sequence = 25;
                    tmpPropClone.Name = "BRISAREN_" + tmpPropClone.Name;
                    tmpSysParaSettingObj.cProperties.Add(tmpPropClone);
                    tmpSettingObjForLine.cProperties.Remove(tmpProp);
                    #endregion

                    #region Move Current Option settings from Line into System Parameters
                    tmpPropClone = null;
                    tmpPropForSeq = null;
                    tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("_DISTANCE_UNITS")).FirstOrDefault();
                    // AUX_CT_INPUT_ENAB is read from Line here. After it is moved, the enable
                    // check further down can find the System Parameters copy.
                    tmpProp = tmpSettingObjForLine.cProperties.Where(x => x.Name == "AUX_CT_INPUT_ENAB").FirstOrDefault();
                    tmpPropClone = tmpProp.DeepCopy();
                    // The aux CT enable is placed directly after the distance-units setting. For
                    // example, if that setting is at 12, this one gets 13. Without that setting it
                    // keeps its Line sequence.
                    if (tmpPropForSeq != null) {
                        tmpPropClone.Sequence = tmpPropForSeq.Sequence + 1;
                    }
                    tmpPropClone.Name = "BRISAREN_" + tmpPropClone.Name;
                    tmpSysParaSettingObj.cProperties.Add(tmpPropClone);
                    tmpSettingObjForLine.cProperties.Remove(tmpProp);
                    #endregion

                    #region  Move I1_CT_Ratio
                    tmpPropClone = null;
                    tmpPropForSeq = null;
                    tmpPropForSeq = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("I2_CT_RATIO")).FirstOrDefault();
                    tmpProp = tmpSettingObjForLine.cProperties.Where(x => x.Name == "CT_RATIO").FirstOrDefault();
                    tmpPropClone = tmpProp.DeepCopy();
                    tmpPropClone.Sequence = 13;
                    // "CT_RATIO" becomes "BRISAREN_I1_CT_RATIO" at Sequence 13.
                    tmpPropClone.Name = "BRISAREN_I1_" + tmpPropClone.Name;
                    tmpSysParaSettingObj.cProperties.Add(tmpPropClone);
                    // CT_RATIO leaves Line only after its renamed copy has been added.
                    tmpSettingObjForLine.cProperties.Remove(tmpProp);

                    // This is the first System Parameters property whose name ends
                    // AUX_CT_INPUT_ENAB. That can be the BRISAREN_ copy added above, unless an
                    // earlier entry in the list has the same suffix.
                    ParamInfo tmpPropCheckIfAUXCTAvailable = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("AUX_CT_INPUT_ENAB")).FirstOrDefault();

                    if (tmpPropCheckIfAUXCTAvailable.Value == "Enabled") {
                        // Only the first property ending _I2_CT_RATIO is removed. The new
                        // BRISAREN_I1_CT_RATIO does not end with that suffix, so it stays.
                        ParamInfo tmpPropCheckDependentFromIGCTRatio = tmpSysParaSettingObj.cProperties.Where(x => x.Name.EndsWith("_I2_CT_RATIO")).FirstOrDefault();
                        tmpSysParaSettingObj.cProperties.Remove(tmpPropCheckDependentFromIGCTRatio);
                    }
                    #endregion
                }


            }
            #endregion
        }
        /// <summary>
        /// Copies every 79 property whose name ends in _SELECT into Scheme Selector. It then
        /// renumbers Scheme Selector whenever that object exists, even when 79 is absent. The
        /// copies keep their 79 names until RearrangeSchemeSequence rewrites them.
        /// </summary>
        private void AddParametersFrom79ToScheme() {
            #region Variables
            ParamInfo tmpPropClone = null;
            SettingGroup tmpSettingGroupForSettingInfoGroup = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            #endregion

            #region Only run when Setting_Info_Group_1 section exists
            if (tmpSettingGroupForSettingInfoGroup != null) {
                SettingObject tmpSettingObjectFor79 = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "79").FirstOrDefault();
                SettingObject tmpSettingObjectForScheme = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "Scheme Selector").FirstOrDefault();
                if (tmpSettingObjectFor79 != null && tmpSettingObjectForScheme != null) {
                    // ToList fixes the set of matches before Scheme Selector is changed.
                    List<ParamInfo> tmpListPropsToBeCopied = tmpSettingObjectFor79.cProperties.Where(x => x.Name.EndsWith("_SELECT")).ToList();

                    #region Copy specific properties from '79' and add to 'Scheme'
                    foreach (ParamInfo iProp in tmpListPropsToBeCopied) {
                        tmpPropClone = null;
                        tmpPropClone = iProp.DeepCopy();
                        // Each copy goes after the current last entry. For example, if Scheme ends
                        // at Sequence 20, the copies get 21, 22 and so on, because each added copy
                        // becomes the new Last. Last needs Scheme to hold at least one property.
                        tmpPropClone.Sequence = tmpSettingObjectForScheme.cProperties.Last().Sequence + 1;
                        tmpSettingObjectForScheme.cProperties.Add(tmpPropClone);
                    }
                    #endregion
                }

                if (tmpSettingObjectForScheme != null) {
                    RearrangeSchemeSequence(tmpSettingObjectForScheme);
                }
            }
            #endregion
        }
        /// <summary>
        /// Sets each Scheme Selector property's Sequence from a fixed table of names, numbered from
        /// 1 in table order. A name that starts with 79 is first rewritten with SCHEME_PROT_SCHEME.
        /// Every resulting name must be a key in the table, because the indexer throws
        /// KeyNotFoundException for any other name.
        /// </summary>
        private void RearrangeSchemeSequence(SettingObject sectionScheme) {
            Dictionary<string, int> hashTableToCorrectSequence = new Dictionary<string, int>();
            // i++ hands out the current value and then increments it. So the first key gets 1 and
            // each later key gets one more.
            int i = 1;

            // Keys 1 to 17 are the SCHEME_PROT_SCHEME block. This block includes the names that
            // copied 79 properties get after they are renamed.
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_SELECT", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_SP_OPEN_MAX_DLY", i++);
            hashTableToCorrectSequence.Add("SCHEME_SCHEME_TP_SUPERV_PUT_DLY", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_TP_SUPERV_PUT_DLY", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_TP_SUPERV_DOT_DLY", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_SP_SUPERV_PUT_DLY", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_SP_SUPERV_DOT_DLY", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_FL_TIMER_ENAB", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_FAULT_LOCKOUT_T", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_MAIN_APHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_MAIN_BPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_MAIN_CPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_MAIN_3PHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_AUX_APHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_AUX_BPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_AUX_CPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("SCHEME_PROT_SCHEME_AUX_3PHASE_BFI", i++);

            // SCHEME_SELECT gets 18, and this block runs to 27.
            hashTableToCorrectSequence.Add("SCHEME_SELECT", i++);
            hashTableToCorrectSequence.Add("SCHEME_USE_ZONE", i++);
            hashTableToCorrectSequence.Add("SCHEME_RCVR1_IP", i++);
            hashTableToCorrectSequence.Add("SCHEME_RCVR2_IP", i++);
            hashTableToCorrectSequence.Add("SCHEME_SEND_PICKUP", i++);
            hashTableToCorrectSequence.Add("SCHEME_SEND_DROPOUT", i++);
            hashTableToCorrectSequence.Add("SCHEME_POTT_PICKUP", i++);
            hashTableToCorrectSequence.Add("SCHEME_POTT_DROPOUT", i++);
            hashTableToCorrectSequence.Add("SCHEME_ZONE2_PICKUP", i++);
            hashTableToCorrectSequence.Add("SCHEME_RCVR_DROPOUT", i++);

            // The DEF_SCHEME_ entries take 28 to 31.
            hashTableToCorrectSequence.Add("DEF_SCHEME_SELECT", i++);
            hashTableToCorrectSequence.Add("DEF_SCHEME_RCVR3_IP", i++);
            hashTableToCorrectSequence.Add("DEF_SCHEME_SEND_PICKUP", i++);
            hashTableToCorrectSequence.Add("DEF_SCHEME_SEND_DROPOUT", i++);

            // The D50N_67F block takes 32 to 35 and the D50N_67R block takes 36 to 39, making 39
            // keys in all.
            hashTableToCorrectSequence.Add("D50N_67F_ACTIONS", i++);
            hashTableToCorrectSequence.Add("D50N_67F_DIRECTION", i++);
            hashTableToCorrectSequence.Add("D50N_67F_3I0_PICKUP", i++);
            hashTableToCorrectSequence.Add("D50N_67F_PICKUP_DELAY", i++);

            hashTableToCorrectSequence.Add("D50N_67R_ACTIONS", i++);
            hashTableToCorrectSequence.Add("D50N_67R_DIRECTION", i++);
            hashTableToCorrectSequence.Add("D50N_67R_3I0_PICKUP", i++);
            hashTableToCorrectSequence.Add("D50N_67R_PICKUP_DELAY", i++);



            foreach (ParamInfo item in sectionScheme.cProperties) {
                // Replace rewrites every "79" in the name, not only the prefix. For example,
                // 79_SELECT becomes SCHEME_PROT_SCHEME_SELECT and then gets Sequence 1.
                if (item.Name.StartsWith("79"))
                    item.Name = item.Name.Replace("79", "SCHEME_PROT_SCHEME");

                // Only Sequence values change here. The order of entries in cProperties stays as
                // it was.
                item.Sequence = hashTableToCorrectSequence[item.Name];
            }
        }

        /// <summary>
        /// Moves Breaker Status properties into 79, except those whose names end with one of the
        /// six BREAKER_STATUS_MAIN/AUX phase suffixes, MAINBKR or AUXBKR, which stay behind. It
        /// then renumbers 79 whenever that object exists.
        /// </summary>
        private void AddParametersFromBreakerStatusTo79() {
            #region Variables
            ParamInfo tmpPropClone = null;
            SettingGroup tmpSettingGroupForSettingInfoGroup = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            #endregion

            #region Only run when Setting_Info_Group_1 section exists
            if (tmpSettingGroupForSettingInfoGroup != null) {
                SettingObject tmpSettingObjectForBreakerStatus = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "Breaker Status").FirstOrDefault();
                SettingObject tmpSettingObjectFor79 = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "79").FirstOrDefault();

                if (tmpSettingObjectForBreakerStatus != null && tmpSettingObjectFor79 != null) {
                    #region Copy properties from 'Breaker Status' and add to '79'
                    // These eight suffix tests decide what moves. The same filter is repeated for
                    // the removal below, so the copied and removed sets only match while the two
                    // filters are identical.
                    List<ParamInfo> tmpListPropsToBeCopied = tmpSettingObjectForBreakerStatus.cProperties.Where(x => !x.Name.EndsWith("BREAKER_STATUS_AUX_A") && !x.Name.EndsWith("BREAKER_STATUS_AUX_B") && !x.Name.EndsWith("BREAKER_STATUS_AUX_C") && !x.Name.EndsWith("BREAKER_STATUS_MAIN_C") && !x.Name.EndsWith("BREAKER_STATUS_MAIN_B") && !x.Name.EndsWith("BREAKER_STATUS_MAIN_A") && !x.Name.EndsWith("MAINBKR") && !x.Name.EndsWith("AUXBKR")).ToList();
                    foreach (ParamInfo iProp in tmpListPropsToBeCopied) {
                        tmpPropClone = null;
                        tmpPropClone = iProp.DeepCopy();
                        // When 79 is empty, the first copy gets Sequence 1 (Count 0 plus 1).
                        // Otherwise copies continue after the last entry: a last Sequence of 5
                        // gives 6, 7 and so on.
                        if (tmpSettingObjectFor79.cProperties.Count() > 0) {
                            tmpPropClone.Sequence = tmpSettingObjectFor79.cProperties.Last().Sequence + 1;
                        } else {
                            tmpPropClone.Sequence = tmpSettingObjectFor79.cProperties.Count() + 1;
                        }

                        tmpSettingObjectFor79.cProperties.Add(tmpPropClone);
                    }
                    #endregion

                    #region Remove properties in 'Breaker Status'
                    // This list is built from Breaker Status alone, after the copies went into 79,
                    // so it holds the same originals that were copied.
                    List<ParamInfo> tmpListPropsToBeRemoved = tmpSettingObjectForBreakerStatus.cProperties.Where(x => !x.Name.EndsWith("BREAKER_STATUS_AUX_A") && !x.Name.EndsWith("BREAKER_STATUS_AUX_B") && !x.Name.EndsWith("BREAKER_STATUS_AUX_C") && !x.Name.EndsWith("BREAKER_STATUS_MAIN_C") && !x.Name.EndsWith("BREAKER_STATUS_MAIN_B") && !x.Name.EndsWith("BREAKER_STATUS_MAIN_A") && !x.Name.EndsWith("MAINBKR") && !x.Name.EndsWith("AUXBKR")).ToList();
                    foreach (ParamInfo iProp in tmpListPropsToBeRemoved) {
                        if (iProp != null) {
                            tmpSettingObjectForBreakerStatus.cProperties.Remove(iProp);
                        }
                        
                    }
                    #endregion
                }

                // Renumbering runs even when Breaker Status is missing. Every 79 property name
                // must be in the table, including names moved in from Breaker Status.
                if (tmpSettingObjectFor79 != null) {
                    Rearrange79Sequence(tmpSettingObjectFor79);
                }
            }
            #endregion
        }
        /// <summary>
        /// Sets each 79 property's Sequence from its name's place in a fixed table of 47 names,
        /// from 79_SELECT at 1 to D79_1PH_FS_SWITCH at 47. Unlike the Scheme version, no names are
        /// rewritten. The indexer throws KeyNotFoundException for any name missing from the table.
        /// </summary>
        private void Rearrange79Sequence(SettingObject section79) {
            Dictionary<string, int> hashTableToCorrectSequence = new Dictionary<string, int>();
            int i = 1;

            hashTableToCorrectSequence.Add("79_SELECT", i++);
            hashTableToCorrectSequence.Add("79_SP_OPEN_MAX_DLY", i++);
            hashTableToCorrectSequence.Add("79_TP_SUPERV_PUT_DLY", i++);
            hashTableToCorrectSequence.Add("79_TP_SUPERV_DOT_DLY", i++);
            hashTableToCorrectSequence.Add("79_SP_SUPERV_PUT_DLY", i++);
            hashTableToCorrectSequence.Add("79_SP_SUPERV_DOT_DLY", i++);
            hashTableToCorrectSequence.Add("79_FL_TIMER_ENAB", i++);
            hashTableToCorrectSequence.Add("79_FAULT_LOCKOUT_T", i++);
            // The eight BFI names sit at 9 to 16. These are the same numbers
            // AddPhaseParameterFrom79To50BF gives their renamed copies in 50BF.
            hashTableToCorrectSequence.Add("79_MAIN_APHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_MAIN_BPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_MAIN_CPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_MAIN_3PHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_AUX_APHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_AUX_BPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_AUX_CPHASE_BFI", i++);
            hashTableToCorrectSequence.Add("79_AUX_3PHASE_BFI", i++);
            // The D79_ block starts at 17 with D79_ENAB. The D79_1PH_ names run from 32 to 47.
            hashTableToCorrectSequence.Add("D79_ENAB", i++);
            hashTableToCorrectSequence.Add("D79_NUM_OF_SHOTS", i++);
            hashTableToCorrectSequence.Add("D79_T1", i++);
            hashTableToCorrectSequence.Add("D79_T2", i++);
            hashTableToCorrectSequence.Add("D79_T3", i++);
            hashTableToCorrectSequence.Add("D79_T4", i++);
            hashTableToCorrectSequence.Add("D79_TP", i++);
            hashTableToCorrectSequence.Add("D79_TD", i++);
            hashTableToCorrectSequence.Add("D79_TDI", i++);
            hashTableToCorrectSequence.Add("D79_MODE", i++);
            hashTableToCorrectSequence.Add("D79_TDB", i++);
            hashTableToCorrectSequence.Add("D79_TF", i++);
            hashTableToCorrectSequence.Add("D79_TC", i++);
            hashTableToCorrectSequence.Add("D79_FS_SWITCH", i++);
            hashTableToCorrectSequence.Add("D79_SYNC_ENAB", i++);
            hashTableToCorrectSequence.Add("D79_1PH_ENAB", i++);
            hashTableToCorrectSequence.Add("D79_1PH_MAIN_BREAKER_DETECTION", i++);
            hashTableToCorrectSequence.Add("D79_1PH_AUX_BREAKER_DETECTION", i++);
            hashTableToCorrectSequence.Add("D79_1PH_INITIATION_A", i++);
            hashTableToCorrectSequence.Add("D79_1PH_INITIATION_B", i++);
            hashTableToCorrectSequence.Add("D79_1PH_INITIATION_C", i++);
            hashTableToCorrectSequence.Add("D79_1PH_NUM_OF_SHOTS", i++);
            hashTableToCorrectSequence.Add("D79_1PH_T1", i++);
            hashTableToCorrectSequence.Add("D79_1PH_TP", i++);
            hashTableToCorrectSequence.Add("D79_1PH_TD", i++);
            hashTableToCorrectSequence.Add("D79_1PH_TDI", i++);
            hashTableToCorrectSequence.Add("D79_1PH_MODE", i++);
            hashTableToCorrectSequence.Add("D79_1PH_TDB", i++);
            hashTableToCorrectSequence.Add("D79_1PH_TF", i++);
            hashTableToCorrectSequence.Add("D79_1PH_TC", i++);
            hashTableToCorrectSequence.Add("D79_1PH_FS_SWITCH", i++);



            foreach (ParamInfo item in section79.cProperties) {
                item.Sequence = hashTableToCorrectSequence[item.Name];
            }
        }

        /// <summary>
        /// Splits the 79 object. Its BFI properties go to 50BF under PROT_SCHEME names, and
        /// 79_SELECT and a TP_SUPERV_PUT_DLY property are taken out of 79. Scheme Selector is
        /// updated first, through AddParametersFrom79ToScheme.
        /// </summary>
        private void AddPhaseParameterFrom79To50BF() {
            #region Variables
            ParamInfo tmpPropClone;
            SettingGroup tmpSettingGroupForSettingInfoGroup = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            #endregion

            #region Only run when SettingInfoGroup and 50BF section exist
            if (tmpSettingGroupForSettingInfoGroup != null) {
                SettingObject tmpSettingObjectFor79 = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "79").FirstOrDefault();
                SettingObject tmpSettingObjectFor50BF = (SettingObject)tmpSettingGroupForSettingInfoGroup.vSettingObject.Where(x => x.GetName() == "50BF").FirstOrDefault();

                // Runs before the removals below and whether or not 50BF exists. This order lets
                // 79_SELECT, which ends in _SELECT, be copied into Scheme before it is deleted
                // from 79.
                AddParametersFrom79ToScheme();

                if (tmpSettingObjectFor79 != null && tmpSettingObjectFor50BF != null) {
                    #region For loop - Copy all 'BFI' properties from 79 and paste into 50BF section set the sequence in the meantime
                    // ToList takes a snapshot of the BFI properties, so changing cProperties
                    // inside the loop does not disturb the enumeration.
                    foreach (ParamInfo iProp in tmpSettingObjectFor79.cProperties.Where(x => x.Name.EndsWith("BFI")).ToList()) {
                        tmpPropClone = null;
                        tmpPropClone = iProp.DeepCopy();
                        tmpSettingObjectFor79.cProperties.Remove(tmpPropClone);

                        // Replace swaps every "79" in the name. For example, 79_MAIN_APHASE_BFI
                        // becomes PROT_SCHEME_MAIN_APHASE_BFI.
                        tmpPropClone.Name = tmpPropClone.Name.Replace("79", "PROT_SCHEME");
                        // The eight known names get Sequence 9 to 16. Any other BFI name keeps the
                        // Sequence its copy carried over from 79.
                        switch (tmpPropClone.Name) {
                            case "PROT_SCHEME_MAIN_APHASE_BFI":
                                tmpPropClone.Sequence = 9;
                                break;
                            case "PROT_SCHEME_MAIN_BPHASE_BFI":
                                tmpPropClone.Sequence = 10;
                                break;
                            case "PROT_SCHEME_MAIN_CPHASE_BFI":
                                tmpPropClone.Sequence = 11;
                                break;
                            case "PROT_SCHEME_MAIN_3PHASE_BFI":
                                tmpPropClone.Sequence = 12;
                                break;
                            case "PROT_SCHEME_AUX_APHASE_BFI":
                                tmpPropClone.Sequence = 13;
                                break;
                            case "PROT_SCHEME_AUX_BPHASE_BFI":
                                tmpPropClone.Sequence = 14;
                                break;
                            case "PROT_SCHEME_AUX_CPHASE_BFI":
                                tmpPropClone.Sequence = 15;
                                break;
                            case "PROT_SCHEME_AUX_3PHASE_BFI":
                                tmpPropClone.Sequence = 16;
                                break;
                        }

                        tmpSettingObjectFor50BF.cProperties.Add(tmpPropClone);
                    }
                    #endregion

                    #region For loop - Remove all 'BFI' properties from 79 section
                    // Removes the original BFI entries from 79. The copies already added to 50BF
                    // sit in a different list and are not touched.
                    foreach (ParamInfo iProp in tmpSettingObjectFor79.cProperties.Where(x => x.Name.EndsWith("BFI")).ToList()) {
                        tmpSettingObjectFor79.cProperties.Remove(iProp);
                    }
                    #endregion

                    #region For loop - Remove '79_SELECT' from 79
                    // Every entry named 79_SELECT is removed, not only the first.
                    foreach (ParamInfo iProp in tmpSettingObjectFor79.cProperties.Where(x => x.Name == "79_SELECT").ToList()) {
                        if (iProp != null) {
                            tmpSettingObjectFor79.cProperties.Remove(iProp);
                        }
                    }
                    #endregion

                    // Takes the first 79 property ending TP_SUPERV_PUT_DLY. It is kept when
                    // FileVersion is "401" and removed for any other version.
                    var tmpPropTPSUPDelayFromScheme = tmpSettingObjectFor79.cProperties.Where(x => x.Name.EndsWith("TP_SUPERV_PUT_DLY")).FirstOrDefault();
                    if (tmpPropTPSUPDelayFromScheme != null && FileVersion != "401") {
                        tmpSettingObjectFor79.cProperties.Remove(tmpPropTPSUPDelayFromScheme);
                    }
                }
            }
            #endregion

        }
        #endregion
    }
}
