/*
 * Reshapes a device's loaded setting groups in place and writes them out as XML. The update
 * methods look up setting objects by name in vGroups and edit their cProperties lists: tilt-angle
 * and load-impedance entries are copied from 21P into 21N, CT-turns entries from SystemParameters
 * are copied into 87N under new names, and an SPC number in the target-reset value is paired with
 * a control-command name. UpdateListData uses the category and the static FileType to set channel
 * counts in channelsInfo, then pads each channel list to its count. The target-reset rewrite only
 * changes the value when vControlCommands already holds at least as many entries as the SPC
 * number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using static DravaDex.ExtensionMethods.ExtensionMethods;
using Newtonsoft.Json;
using DravaDex.Models;
using System;

namespace DravaDex.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Copies the 21P tilt angle into 21N, but only for 4500 files or 4000 files of version 407
        /// or 408. It copies the load-impedance entries into 21N for every file type. It then
        /// removes the tilt angle from 21P whatever the file type, so when 21N is missing the angle
        /// is dropped rather than moved.
        /// </summary>
        private void Update21NWithTiltAndLoadImpedanceFrom21P()
        {
            ParamInfo newParameter = null;

            SettingGroup settingInfoGroup = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;

            if (settingInfoGroup != null)
            {
                // If several objects share the name, only the first one is used.
                SettingObject so21P = (SettingObject)settingInfoGroup.vSettingObject.Where(x => x.GetName() == "21P").FirstOrDefault();
                SettingObject so21N = (SettingObject)settingInfoGroup.vSettingObject.Where(x => x.GetName() == "21N").FirstOrDefault();

                if (so21P != null)
                {
                    if (Device.FileType == "4500" || (Device.FileType == "4000" && (Device.FileVersion == "407" || Device.FileVersion == "408")))
                    {
                        // When 21P has no D21TILT_21N_ANGLE entry, the ?. yields null and nothing
                        // is copied.
                        newParameter = so21P.cProperties.Where(x => x.Name.EndsWith("D21TILT_21N_ANGLE")).FirstOrDefault()?.DeepCopy();

                        // The copied tilt angle gets the next free Sequence in 21N, one past its
                        // current count. It is skipped if 21N is missing, or 21P has no
                        // D21TILT_21N_ANGLE entry.
                        if (newParameter != null && so21N != null)
                        {
                            newParameter.Sequence = so21N.cProperties.Count + 1;
                            so21N.cProperties.Add(newParameter);
                        }
                    }

                    // Copied load-impedance entries are numbered from 100 in their 21P order. With
                    // both resistance and reactance present, they get 100 and 101. The so21N check
                    // inside Where makes the loop run zero times when 21N is missing, so the Add
                    // below never reaches a null object.
                    var i = 100;
                    foreach (var parameter in so21P.cProperties.Where(x => so21N != null && (x.Name.EndsWith("D21LOADIMP_RESISTANCE") || x.Name.EndsWith("D21LOADIMP_REACTANCE"))))
                    {
                        newParameter = parameter.DeepCopy();
                        newParameter.Sequence = i;
                        so21N.cProperties.Add(newParameter);
                        i++;
                    }

                    // This runs after the copy above so that the angle can still be read from 21P
                    // first.
                    ParamInfo parameterToRemove = so21P.cProperties.Where(x => x.Name.EndsWith("D21TILT_21N_ANGLE")).FirstOrDefault();
                    if (parameterToRemove != null)
                    {
                        so21P.cProperties.Remove(parameterToRemove);
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on 4500 files whose SystemParameters group holds exactly one object. It takes
        /// the CT-turns entries whose names start with IN1 or IN2, renames the copies
        /// D87NHV_NEU_CTRATIO and D87NLV_NEU_CTRATIO, and adds each copy to 87N only if the
        /// matching D87NHV_S2 or D87NLV_S2 entry exists there.
        /// </summary>
        private void Update87NWithINSectionsFromSystemParameters()
        {
            ParamInfo newParameter1 = null;
            ParamInfo newParameter2 = null;

            if (Device.FileType == "4500")
            {
                SettingGroup systemParameters = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;

                if (systemParameters != null)
                {
                    if (systemParameters.vSettingObject.Count == 1)
                    {
                        SettingObject sysParamObject = (SettingObject)systemParameters.vSettingObject.FirstOrDefault();

                        if (sysParamObject != null)
                        {
                            // Both the CTTURNS and CTTURNS_RATIO endings match. If one prefix has
                            // several matches, each one overwrites the copy before it, so the one
                            // latest in cProperties wins.
                            foreach (var parameter in sysParamObject.cProperties.Where(x => x.Name.EndsWith("CTTURNS_RATIO") || x.Name.EndsWith("CTTURNS")))
                            {
                                if (parameter.Name.StartsWith("IN1"))
                                {
                                    newParameter1 = parameter.DeepCopy();
                                    newParameter1.Name = "D87NHV_NEU_CTRATIO";
                                }
                                else if (parameter.Name.StartsWith("IN2"))
                                {
                                    newParameter2 = parameter.DeepCopy();
                                    newParameter2.Name = "D87NLV_NEU_CTRATIO";
                                }
                            }
                        }

                        // This still runs when sysParamObject is null, but then both copies stay
                        // null and nothing is added.
                        SettingGroup infoGroup1 = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
                        if (infoGroup1 != null)
                        {
                            SettingObject so87N = (SettingObject)infoGroup1.vSettingObject.Where(x => x.GetName() == "87N").FirstOrDefault();

                            if (so87N != null)
                            {
                                ParamInfo infoParameter1 = so87N.cProperties.Where(x => x.Name == "D87NHV_S2").FirstOrDefault();
                                if (infoParameter1 != null && newParameter1 != null)
                                {
                                    // The copy is given the sequence one past its S2 entry: a
                                    // D87NHV_S2 at 7 puts the HV copy at 8.
                                    newParameter1.Sequence = infoParameter1.Sequence + 1;
                                    so87N.cProperties.Add(newParameter1);
                                }

                                ParamInfo infoParameter2 = so87N.cProperties.Where(x => x.Name == "D87NLV_S2").FirstOrDefault();
                                if (infoParameter2 != null && newParameter2 != null)
                                {
                                    newParameter2.Sequence = infoParameter2.Sequence + 1;
                                    so87N.cProperties.Add(newParameter2);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the "Target Reset" object of the Identification group is touched. When
        /// EXTTARGET_RESET exists, its Sequence is moved past the property count whether or not its
        /// value was rewritten.
        /// </summary>
        private void UpdateTargetResetWithControlCommandNames()
        {
            // Updates EXTTARGET_RESET with SPC names if found.
            SettingGroup sgIdentification = vGroups.ContainsKey("Identification") ? vGroups["Identification"] : null;
            if (sgIdentification != null)
            {
                SettingObject soTargetReset = (SettingObject)sgIdentification.vSettingObject.Where(x => x.GetName() == "Target Reset").FirstOrDefault();

                if (soTargetReset != null)
                {
                    ParamInfo piExttargetReset = soTargetReset.cProperties.Where(x => x.Name == "EXTTARGET_RESET" && x.Value.StartsWith("SPC")).FirstOrDefault();
                    if (piExttargetReset != null)
                    {
                        // Regex pattern to match "SPC X" followed by "[custom name]"
                        string pattern = @"SPC (\d+) \[.*\]";

                        // The pattern is not anchored, so it can match anywhere in the value.
                        // Group 1 holds the digits after "SPC ".
                        Match match = Regex.Match(piExttargetReset.Value, pattern);

                        // Access the groups to extract the numeric value (X) and the square bracketed text
                        if (match.Success && int.TryParse(match.Groups[1].Value, out int numValue) &&
                            numValue >= 1 && numValue <= vControlCommands.Count)
                        {
                            string selectedControlCommand = vControlCommands[numValue-1].GetName();
                            // The greedy \[.*\] replaces everything from the first '[' to the last
                            // ']'. With a third command named Trip, "SPC 3 [Old]" becomes "SPC 3
                            // [Trip]".
                            string modifiedText = Regex.Replace(piExttargetReset.Value, @"\[.*\]", $"[{selectedControlCommand}]");
                            piExttargetReset.Value = modifiedText;
                        }
                    }

                    // The entry stays in the list; only its Sequence changes, to one past the
                    // property count. Five properties give it 6.
                    ParamInfo parameterToRemove = soTargetReset.cProperties.Where(x => x.Name == "EXTTARGET_RESET").FirstOrDefault();
                    if (parameterToRemove != null)
                    {
                        parameterToRemove.Sequence = soTargetReset.cProperties.Count + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Runs its body once, guarded by flag_updateList. str is read as a CATEGORY number, and
        /// known categories overwrite NUM_EI and NUM_OUTPUT. Every list is then grown, never
        /// shrunk, to the count stored in channelsInfo. If str does not parse, the overrides are
        /// skipped but the padding still happens.
        /// </summary>
        private void UpdateListData(string str)
        {
            int intValue = 0;
            bool parsed = int.TryParse(str, out intValue);
            if (!flag_updateList)
            {
                if (parsed)
                {
                    // Unknown categories leave the counts unchanged. The same is true for RELAY
                    // and TESLA when FileType is neither 4500 nor 4000. BESS and HMI_20 ignore the
                    // file type.
                    switch (intValue)
                    {
                        case (int)CATEGORY.RELAY:
                            if (FileType == "4500")
                            {
                                channelsInfo.Property["NUM_EI"] = 24;
                                channelsInfo.Property["NUM_OUTPUT"] = 32;
                            }
                            else if (FileType == "4000")
                            {
                                channelsInfo.Property["NUM_EI"] = 9;
                                channelsInfo.Property["NUM_OUTPUT"] = 14;
                            }
                            break;
                        case (int)CATEGORY.TESLA:
                            if (FileType == "4500")
                            {
                                channelsInfo.Property["NUM_EI"] = 16;
                                channelsInfo.Property["NUM_OUTPUT"] = 24;
                            }
                            else if (FileType == "4000")
                            {
                                channelsInfo.Property["NUM_EI"] = 20;
                                channelsInfo.Property["NUM_OUTPUT"] = 21;
                            }
                            break;
                        case (int)CATEGORY.BESS:
                            channelsInfo.Property["NUM_EI"] = 16;
                            channelsInfo.Property["NUM_OUTPUT"] = 16;
                            break;
                        case (int)CATEGORY.HMI_20:
                            channelsInfo.Property["NUM_EI"] = 8;
                            channelsInfo.Property["NUM_OUTPUT"] = 8;
                            break;
                    }
                }
                int number = 0;
                // A count that does not parse as an int skips its list. New names continue from
                // the current count: NUM_AI of 4 with one input already present adds "Analog Input
                // 2" through "Analog Input 4".
                if (int.TryParse(channelsInfo.Property["NUM_AI"].ToString(), out number))
                {
                    while (vAnalogInputs.Count < number)
                    {
                        vAnalogInputs.Add(new SettingObject("Analog Input " + (vAnalogInputs.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_EI"].ToString(), out number))
                {
                    while (vEI.Count < number)
                    {
                        vEI.Add(new SettingObject("External Input " + (vEI.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_VI"].ToString(), out number))
                {
                    while (vVI.Count < number)
                    {
                        vVI.Add(new SettingObject("Virtual Input " + (vVI.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_ProFunc"].ToString(), out number))
                {
                    while (vPF.Count < number)
                    {
                        vPF.Add(new SettingObject("Protection Function " + (vPF.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_OUTPUT"].ToString(), out number))
                {
                    while (vOutput.Count < number)
                    {
                        vOutput.Add(new SettingObject("Output Contact " + (vOutput.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_PROLOGIC"].ToString(), out number))
                {
                    while (vPLogic.Count < number)
                    {
                        vPLogic.Add(new SettingObject("ProLogic " + (vPLogic.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_GROUPLOGIC"].ToString(), out number))
                {
                    while (vGLogic.Count < number)
                    {
                        vGLogic.Add(new SettingObject("GroupLogic " + (vGLogic.Count + 1), 1));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_ControlNames"].ToString(), out number))
                {
                    while (vControlCommands.Count < number)
                    {
                        // The placeholder numbering matches the SPC numbers in EXTTARGET_RESET, so
                        // "SPC 3" corresponds to the third entry.
                        vControlCommands.Add(new SettingObject("SPC " + (vControlCommands.Count + 1), 1));
                    }
                }

                // Set only after all padding, so any later call does nothing even with a different
                // category string.
                flag_updateList = true;
            }
        }

        /// <summary>
        /// Writes the file name and the group count as attributes, then appends one "group" child
        /// per entry in vGroups. Each child is filled by that group's own FormatXml, in the order
        /// the dictionary enumerates its keys.
        /// </summary>
        public void FormatXml(XmlElement parent_node)
        {
            try
            {
                XmlDocument doc = parent_node.OwnerDocument;

                parent_node.SetAttribute("file", sFile);
                parent_node.SetAttribute("count", Convert.ToString(vGroups.Count));

                foreach (string key in vGroups.Keys)
                {
                    SettingGroup group = vGroups[key];

                    // The element must come from the parent's own document, because AppendChild
                    // rejects nodes that belong to another XmlDocument.
                    XmlElement groupElem = doc.CreateElement("group");
                    group.FormatXml(groupElem);

                    parent_node.AppendChild(groupElem);
                }
            }
            catch (Exception e)
            {
                // The error is written to the console and then rethrown with throw;, which keeps
                // the original stack trace for the caller.
                Console.Write($"{e.Message} {e.InnerException} {e.StackTrace}");
                throw;
            }
        }
    }
}
