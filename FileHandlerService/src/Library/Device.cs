/*
 * Reads a settings file made of [section] headers and key=value lines into groups of typed setting
 * objects, and writes those groups out as XML. ParseModel resets the per-kind slot lists and the
 * channel counts, then reads the file one line at a time. Each header is split into a group key,
 * mapped through saClassAlias, and an object name; a setting object is created or reused inside
 * the matching SettingGroup, and the key lines that follow go to that object's ParseKVP. Numbered
 * sections of indexed kinds also replace a placeholder in a static slot list, which UpdateListData
 * pads from channelsInfo once per parse. The lookup tables, serial number, file type, channelsInfo
 * and slot lists are static and shared by every Device, while vGroups, sFile and the padding flag
 * belong to each instance, so FormatXml writes what the last ParseModel on that instance left in
 * vGroups.
 */
using Lookups = FileHandlerService.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
    /// <summary>
    /// Model of one parsed settings file. vGroups holds the sections, grouped by group key. The
    /// static lists hold one fixed-length run of slots per function kind, and the constructor makes
    /// sure the shared lookup tables exist.
    /// </summary>
    public class Device : SettingObject
    {
        #region "Fields"
        /// <summary>
        /// Stays false until the first padding pass in the parameterless UpdateListData has run.
        /// After that, later calls return without padding until ParseModel clears it again.
        /// </summary>
        public bool flag_updateList;
        /// <summary>
        /// Serial number, file type and version are static, so the last value set through any
        /// Device is what every instance reads; ParseModel clears SerialNo and FileType at its
        /// start but leaves FileVersion alone.
        /// </summary>
        private static string _SerialNo = string.Empty;
        private static string _FileType = string.Empty;
        private static string _FileVersion = string.Empty;
        public static int iBaseFrequency = 0;
        /// <summary>
        /// The lookup tables below are static and are filled by the constructor's Set methods only
        /// while they are empty, so they are built once and then shared by all instances.
        /// </summary>
        public static Lookups.LookUpData saModule = new Lookups.LookUpData("Module Lookup");
        /// <summary>
        /// Maps the raw prefix taken from a section header to the group key used in vGroups, and
        /// ParseModel compares group keys with its values to choose which object type to create.
        /// </summary>
        public static Lookups.LookUpData saClassAlias = new Lookups.LookUpData("ClassId Lookup");
        /// <summary>
        /// Maps group keys and setting keys to display labels.
        /// </summary>
        public static Lookups.LookUpData saAlias = new Lookups.LookUpData("Object Class Lookup");
        public static Lookups.LookUpData saPriority = new Lookups.LookUpData("Priority Lookup");
        /// <summary>
        /// Maps alarm codes, stored as text, to output contact labels.
        /// </summary>
        public static Lookups.LookUpData saAlam = new Lookups.LookUpData("Alam Lookup");
        #endregion

        #region "Properties"

        /// <summary>
        /// ParseModel skips DNP point map and class sections while this value or FileType contains
        /// 4005.
        /// </summary>
        public static string SerialNo
        {
            get { return _SerialNo; }
            set { _SerialNo = value; }
        }
        public static string FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }
        public static string FileVersion
        {
            get { return _FileVersion; }
            set { _FileVersion = value; }
        }
        private static string _ChannelGroup = string.Empty;
        public static string ChannelGroup
        {
            get { return _ChannelGroup; }
            set { _ChannelGroup = value; }
        }
        /// <summary>
        /// Count of slots per kind, stored as text under NUM_ keys. ParseModel replaces it and
        /// refills the defaults on each parse, and UpdateListData reads it to size the slot lists.
        /// </summary>
        public static Lookups.LookUpData channelsInfo = new Lookups.LookUpData("Channels Lookup");
        /// <summary>
        /// Fixed-position slot lists, one per function kind. UpdateListData pads them with
        /// placeholder SettingObjects, and ParseModel overwrites slot index - 1 when it meets a
        /// numbered section of that kind. Because they are static, a parse on any Device replaces
        /// them for every instance.
        /// </summary>
        public static List<ISettingObject> vAnalogInputs = new List<ISettingObject>();
        public static List<ISettingObject> vSummations = new List<ISettingObject>();
        public static List<ISettingObject> vSequence = new List<ISettingObject>();
        public static List<ISettingObject> vWatts = new List<ISettingObject>();
        public static List<ISettingObject> vFrequency = new List<ISettingObject>();
        public static List<ISettingObject> vEI = new List<ISettingObject>();
        public static List<ISettingObject> vPF = new List<ISettingObject>();
        public static List<ISettingObject> vVI = new List<ISettingObject>();
        public static List<ISettingObject> vFL = new List<ISettingObject>();
        public static List<ISettingObject> vLogic = new List<ISettingObject>();
        public static List<ISettingObject> vImpedance = new List<ISettingObject>();
        /// <summary>
        /// Padded like the other lists. Because it outlives each parse, padding on a later parse
        /// finds it already full and adds nothing, and no section type writes into it.
        /// </summary>
        public static List<ISettingObject> vOutput = new List<ISettingObject>();
        /// <summary>
        /// Full path of the last file parsed by this instance, written to the file attribute by
        /// FormatXml.
        /// </summary>
        public string sFile = string.Empty;
        public string sDescriptor = string.Empty;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Passes an empty name to the base and fills the shared lookup tables. ParseModel indexes
        /// saClassAlias by ID, LIMITS and the other raw keys, so a Device must be constructed
        /// before any parsing happens.
        /// </summary>
        public Device():base("")
        {
            SetAliesName();
            SetModuleName();
            SetPriority();
            SetAlam();
        }

        ~Device()
        {
            removeAll();
        }

        #endregion

        #region "Public methods"
        /// <summary>
        /// Parsed sections grouped by aliased group key; each SettingGroup's vSettingObject holds
        /// one object per distinct object name seen in that group.
        /// </summary>
        public Dictionary<string, SettingGroup> vGroups = new Dictionary<string, SettingGroup>();


        public void removeAll()
        {
        }

        /// <summary>
        /// Passes the raw key=value text to the base parser, then splits it into a trimmed key and
        /// value. Any exception is written to the console and rethrown.
        /// </summary>
        public void ParseKVP(string kvp)
        {
            try
            {
                base.ParseKVP(kvp);
                // Splits on every '=', so when there are several the value is only the text
                // between the first and second one; a text without '=' leaves value empty.
                string[] kvArray = kvp.Split('=');
                string key = kvArray[0].Trim();
                string value = string.Empty;
                if (kvArray.Count() > 1)
                    value = kvArray[1].Trim();
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
        /// <summary>
        /// Parses the file at file_path into vGroups and the slot lists and returns true when it
        /// finishes. A missing file or any parsing error is written to the console and rethrown, so
        /// the method never returns false.
        /// </summary>
        public bool ParseModel(string file_path)
        {
            // index is the slot number from a header's '-' suffix, or 0 when there is none.
            // objectIndex counts the objects created since a group was last created, and id is the
            // position of the first digit in the header, or -1.
            int index = 0, objectIndex = 0, id=-1;
            string line = string.Empty;
            string key = string.Empty, groupKey = string.Empty;

            string object_name = string.Empty;
            // The groups and per-kind lists are replaced here so that sections and slots from an
            // earlier parse are not reused. vOutput is not part of this reset.
            vGroups = new Dictionary<string, SettingGroup>();
            vAnalogInputs = new List<ISettingObject>();
            vSummations = new List<ISettingObject>();
            vSequence = new List<ISettingObject>();
            vWatts = new List<ISettingObject>();
            vFrequency = new List<ISettingObject>();
            vEI = new List<ISettingObject> ();
            vFL = new List<ISettingObject>();
            vPF = new List<ISettingObject>();
            vVI = new List<ISettingObject>();
            vLogic = new List<ISettingObject>();
            vImpedance = new List<ISettingObject>();
            // A new channelsInfo is refilled with the default counts by SetChannelsInfo, so count
            // changes made before this call, for example by UpdateChannelInfo, do not carry into
            // this parse.
            channelsInfo = new Lookups.LookUpData("Channels Lookup"); ;
            SetChannelsInfo();
            flag_updateList = false;

            // Cleared so the 4005 checks below see only values set after this point.
            SerialNo = "";
            FileType = "";
            string currentFile = "";
            StreamReader sr = null;
            try
            {
                // A missing file throws after the lists are reset but before sFile and sFileName
                // change; the catch below logs the exception and rethrows it.
                if (!File.Exists(file_path))
                {
                    throw new Exception("[Tesla] Unable to find output file: \n" + file_path);
                }
                this.sFile = file_path;
                this.sFileName = Path.GetFileName(file_path);
                // Same value as sFileName. Identification objects receive it, and generic objects
                // receive sFileName.
                currentFile = Path.GetFileName(file_path);
                sr = new StreamReader(file_path);

                String sLine = sr.ReadLine();
                // Target for key=value lines that appear before the first header. It belongs to no
                // group, so those lines are parsed into it and then lost.
                ISettingObject currentObject = new SettingObject("");

                while (sLine != null)
                {
                    // The trimmed copy drives the blank-line skip and is what ParseKVP receives;
                    // whitespace-only lines count as blank.
                    line = sLine.Trim();
                    if (string.IsNullOrEmpty(line))
                    {
                        sLine = sr.ReadLine(); continue;
                    }
                    // The header test uses the raw line, so a header with leading or trailing
                    // spaces is not seen as a header and is handled as a key=value line of the
                    // current object.
                    if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                    {
                        // Cleared so that a header mapping to no object, as in the 4005 case,
                        // makes the key lines after it be ignored instead of feeding the previous
                        // section.
                        currentObject = null;
                        // Every bracket in the line becomes a space, not just the outer pair, and
                        // the result is then trimmed.
                        line = sLine.Replace('[', ' ');
                        line = line.Replace(']', ' ');
                        line = line.Trim();

                        index = 0;

                        // The rewrite gives the header a digit, so it splits into group key CLASS_
                        // and object name 0_MAP and reaches the CLASS_ branch.
                        if(line == "CLASS_NONE_MAP") { line = "CLASS_0_MAP"; }

                        id = -1;
                        // Finds the first character char.IsNumber accepts. The text before it
                        // becomes the group key and the rest the object name. Example: GROUP1-4
                        // has its first digit at position 5, giving group key GROUP, object name
                        // 1-4 and, from the '-' split, index 4.
                        for (int c = 0; c < line.Length; c++)
                        {
                            char cha = line[c];
                            if (char.IsNumber(cha))
                            {
                                id = c;
                                break;
                            }

                        }

                        // A header with no digit, or one that begins with a digit, becomes a
                        // whole-line group key with object name general. The group key is not
                        // trimmed, so a space before the digit stays in it and stops it from
                        // matching the alias table.
                        if (id > 0)
                        {
                            string[] strArr = line.Split(new char[] { '-' });
                            if (strArr.Count() > 1)
                            {
                                // Only the text between the first and second '-' is parsed.
                                // Non-numeric text there makes int.Parse throw FormatException,
                                // which ends the parse through the catch below.
                                index = int.Parse(strArr[1].Trim());
                            }
                            groupKey = line.Substring(0, id);
                            object_name = line.Substring(id);
                        }
                        else
                        {
                            groupKey = line;
                            object_name = "general";
                        }
                        // Raw prefixes found in saClassAlias are swapped for their alias, such as
                        // ANALOG_INPUT for AnalogInput; any other prefix stays as the group key
                        // unchanged.
                        if (saClassAlias.Property.ContainsKey(groupKey))
                            groupKey = saClassAlias.Property[groupKey].ToString();

                        // One SettingGroup per group key. objectIndex restarts at 0 only when a
                        // group is first created, so a later section of an earlier group continues
                        // from whatever count the last created group reached.
                        var vGroup = vGroups.ContainsKey(groupKey) ? vGroups[groupKey] : null;
                        if (vGroup == null)
                        {
                            vGroup = new SettingGroup(groupKey);
                            vGroups.Add(groupKey, vGroup);
                            objectIndex = 0;
                        }

                        // When the object name already exists in the group, that object is reused.
                        // Its new key lines merge into the earlier section, and no new object,
                        // identifier or slot is made.
                        if (vGroup?.vSettingObject?.Count > 0)
                        {
                            currentObject = vGroup.vSettingObject.Where(s => s.Name() == object_name).FirstOrDefault();
                        }

                        // Picks the concrete type by comparing the aliased group key with
                        // saClassAlias values, or with literal keys for kinds that table does not
                        // cover; the first match wins.
                        if (currentObject == null)
                        {
                            // Only identification and limit objects take objectIndex as their
                            // identifier; every other kind takes its identifier from the header's
                            // index.
                            if (groupKey == saClassAlias.Property["ID"].ToString())
                            {
                                currentObject = new Identification(object_name);
                                currentObject.SetFileName(currentFile);
                                currentObject.setIdentifier(objectIndex);
                            }
                            else if (groupKey == saClassAlias.Property["LIMITS"].ToString())
                            {
                                currentObject = new Limit(object_name);
                                currentObject.setIdentifier(objectIndex);
                            }

                            else if (groupKey == saClassAlias.Property["ANALOG_INPUT"].ToString())
                            {
                                // The first analog input section pads every slot list so the slot
                                // write below has room. The other indexed kinds do not pad in
                                // their own branches and depend on this call or a SETTINGS_VERS
                                // key having run first.
                                UpdateListData();
                                currentObject = new AnalogInput(object_name);
                                // A numbered section (index above 0) replaces placeholder slot
                                // index - 1 and takes index - 1 as its identifier, as long as no
                                // object in the list reports the same Index() as the new one; the
                                // single & evaluates both sides. Example: index 3 writes slot 2.
                                // The write throws ArgumentOutOfRangeException if the list holds
                                // fewer than index entries. An unnumbered section stays only in
                                // its group.
                                if (!vAnalogInputs.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vAnalogInputs[index - 1] = currentObject;
                                }

                            }
                            else if (groupKey == saClassAlias.Property["SUMMATION"].ToString())
                            {
                                currentObject = new Summation(object_name);
                                // Same slot rule as analog inputs, applied to vSummations, which
                                // is sized by NUM_SUM.
                                if (!vSummations.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vSummations[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["SEQUENCE"].ToString())
                            {
                                currentObject = new Sequence(object_name);
                                // Same slot rule, applied to vSequence, which is sized by NUM_SEQ.
                                if (!vSequence.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vSequence[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["DIGITAL_INPUT"].ToString())
                            {
                                currentObject = new DigitalInput(object_name);
                                // Digital input sections fill vEI, which is sized by NUM_EI.
                                if (!vEI.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vEI[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["IMPEDANCE"].ToString())
                            {
                                currentObject = new Impedance(object_name);
                                // Impedance sections fill vImpedance, which is sized by NUM_IMP.
                                if (!vImpedance.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vImpedance[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["WATTS/VARS"].ToString())
                            {
                                currentObject = new WattsVars(object_name);
                                // Watts/vars sections fill vWatts, which is sized by NUM_W_V.
                                if (!vWatts.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vWatts[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["FREQUENCY"].ToString())
                            {
                                currentObject = new Frequency(object_name);
                                // Frequency sections fill vFrequency, which is sized by NUM_FREQ.
                                if (!vFrequency.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vFrequency[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["LOGIC"].ToString())
                            {
                                currentObject = new Logic(object_name);
                                // Logic sections fill vLogic, which is sized by NUM_LOGIC.
                                if (!vLogic.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vLogic[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["FAULT_LOCATOR"].ToString())
                            {
                                currentObject = new FaultLocator(object_name);
                                // Fault locator sections fill vFL, which is sized by NUM_FAULTLOC.
                                if (!vFL.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vFL[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["PFDET"].ToString())
                            {
                                currentObject = new PFFunctions(object_name);
                                // Power factor sections fill vPF, which is sized by NUM_PF.
                                if (!vPF.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    currentObject.setIdentifier(index - 1);
                                    vPF[index - 1] = currentObject;
                                }
                            }

                            else if (groupKey == "PHASOR")
                            {
                                // The PMU, CDR, SCADA, record and channel group kinds are matched
                                // by literal group keys. They get identifier index - 1, or 0 when
                                // unnumbered, and are kept only in their group, never in a slot
                                // list.
                                currentObject = new PmuPhasor(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "PMU")
                            {
                                currentObject = new Pmu(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "PMUANALOG")
                            {
                                currentObject = new PmuAnalog(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "PMUDGTL")
                            {
                                currentObject = new PmuDigital(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == saClassAlias.Property["VI"].ToString())
                            {
                                currentObject = new VirtualInput(object_name);
                                // Virtual input sections fill vVI, which is sized by NUM_VI.
                                if (!vVI.Select(s => s.Index()).ToList().Contains(currentObject.Index()) & index > 0)
                                {
                                    // Inside this branch index is already above zero, so the
                                    // identifier is index - 1.
                                    currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                                    vVI[index - 1] = currentObject;
                                }
                            }
                            else if (groupKey == saClassAlias.Property["METERING_GROUP"].ToString())
                            {
                                // The meter group number comes from the object name itself. For
                                // example, METERING_GROUP3 gives object name 3 and identifier 2. A
                                // name holding anything besides digits and surrounding spaces,
                                // such as a '-' suffix, makes int.Parse throw.
                                index = int.Parse(object_name.Trim());
                                currentObject = new MeterGroups(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == saClassAlias.Property["EXTENDED_TREND"].ToString())
                            {
                                currentObject = new ExTrend(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "CDR")
                            {
                                currentObject = new Cdr(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == saClassAlias.Property["CDR_CHAN"].ToString())
                            {
                                currentObject = new CdrChannel(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "SCADA")
                            {
                                currentObject = new Scada(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "DNP_POINT_MAP")
                            {
                                // When the serial number or file type contains 4005, no object is
                                // made. The section and its key lines are then skipped, though
                                // objectIndex still advances.
                                if (!SerialNo.Contains("4005") && !FileType.Contains("4005"))
                                {
                                    currentObject = new DNPPoint(object_name);
                                    currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                                }
                            }
                            else if (groupKey == "CLASS_")
                            {
                                if (!SerialNo.Contains("4005") && !FileType.Contains("4005"))
                                {
                                    currentObject = new DNPClass(object_name);
                                    currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                                }
                            }
                            else if (groupKey == "RECORD")
                            {
                                currentObject = new Record(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else if (groupKey == "CH_GRP")
                            {
                                currentObject = new ChannelGroup(object_name);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            else
                            {
                                currentObject = new SettingObject(object_name);
                                // The generic fallback covers every unmatched group key; it
                                // records the file name and takes its identifier from the header
                                // index.
                                currentObject.SetFileName(sFileName);
                                currentObject.setIdentifier(index > 0 ? index - 1 : 0);
                            }
                            // currentObject is null here only in the skipped 4005 cases.
                            if (currentObject != null)
                                vGroup.vSettingObject.Add(currentObject);
                            objectIndex++;
                        }
                    }
                    else if (currentObject != null)
                    {
                        // Splits at the first '=' only, so values may themselves contain '='.
                        // Lines without '=' are ignored, and the object's ParseKVP receives the
                        // whole trimmed line rather than the split parts.
                        string[] kv = sLine.Split(new char[] { '=' }, 2);
                        if (kv.Count() > 1)
                        {
                            key = kv[0].Trim();
                            string value = kv[1].Trim();
                            currentObject.ParseKVP(line);
                            // Meeting SETTINGS_VERS pads the slot lists if no analog input section
                            // has done so yet, so that numbered sections after it have slots to
                            // fill.
                            if (key == "SETTINGS_VERS")
                                UpdateListData();
                        }
                    }
                    sLine = sr.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }
            finally
            {
                // Runs on both success and failure, closing the reader if it was opened.
                sr?.Dispose();
            }
            return true;
        }
        /// <summary>
        /// Pads only the list named by propertyName up to its NUM_ count and ignores
        /// flag_updateList. Unknown names and unparsable counts change nothing, and a list already
        /// longer than its count is left as it is. Example: case SUM with NUM_SUM 30 and 28 entries
        /// adds Summation 29 and Summation 30.
        /// </summary>
        private void UpdateListData(string propertyName)
        {
            int i = 0;
            switch (propertyName)
            {
                case "AI": if (int.TryParse(channelsInfo.Property["NUM_AI"].ToString(), out i))
                    {
                        while (vAnalogInputs.Count < i)
                        {
                            vAnalogInputs.Add(new SettingObject($"Analog Input {vAnalogInputs.Count + 1}"));
                        }
                    }
                    break;

                case "SUM": if (int.TryParse(channelsInfo.Property["NUM_SUM"].ToString(), out i))
                    {
                        while (vSummations.Count < i)
                        {
                            vSummations.Add(new SettingObject($"Summation {vSummations.Count + 1}"));
                        }
                    }
                    break;
                case "SEQ":
                    if (int.TryParse(channelsInfo.Property["NUM_SEQ"].ToString(), out i))
                    {
                        while (vSequence.Count < i)
                        {
                            vSequence.Add(new SettingObject($"Sequence {vSequence.Count + 1}"));
                        }
                    }
                    break;
                case "EI":
                    if (int.TryParse(channelsInfo.Property["NUM_EI"].ToString(), out i))
                    {
                        while (vEI.Count < i)
                        {
                            vEI.Add(new SettingObject($"External Input {vEI.Count + 1}"));
                        }
                    }
                    break;
                case "IMP":
                    if (int.TryParse(channelsInfo.Property["NUM_IMP"].ToString(), out i))
                    {
                        while (vImpedance.Count < i)
                        {
                            vImpedance.Add(new SettingObject($"Impedence Function {vImpedance.Count + 1}"));
                        }
                    }
                    break;
                // The case names do not always match the count keys: WATVARS reads NUM_W_V, and
                // FAULTLOC reads NUM_FAULTLOC.
                case "WATVARS":
                    if (int.TryParse(channelsInfo.Property["NUM_W_V"].ToString(), out i))
                    {
                        while (vWatts.Count < i)
                        {
                            vWatts.Add(new SettingObject($"Watts/Vars Function {vWatts.Count + 1}"));
                        }
                    }
                    break;
                case "FREQ":
                    if (int.TryParse(channelsInfo.Property["NUM_FREQ"].ToString(), out i))
                    {
                        while (vFrequency.Count < i)
                        {
                            vFrequency.Add(new SettingObject($"Frequency {vFrequency.Count + 1}"));
                        }
                    }
                    break;
                case "LOGIC":
                    if (int.TryParse(channelsInfo.Property["NUM_LOGIC"].ToString(), out i))
                    {
                        while (vLogic.Count < i)
                        {
                            vLogic.Add(new SettingObject($"Logic {vLogic.Count + 1}"));
                        }
                    }
                    break;
                case "FAULTLOC":
                    if (int.TryParse(channelsInfo.Property["NUM_FAULTLOC"].ToString(), out i))
                    {
                        while (vFL.Count < i)
                        {
                            vFL.Add(new SettingObject($"Fault Locator {vFL.Count + 1}"));
                        }
                    }
                    break;
                case "PF":
                    if (int.TryParse(channelsInfo.Property["NUM_PF"].ToString(), out i))
                    {
                        while (vPF.Count < i)
                        {
                            vPF.Add(new SettingObject($"Power Factor Function {vPF.Count + 1}"));
                        }
                    }
                    break;
                case "VI":
                    if (int.TryParse(channelsInfo.Property["NUM_VI"].ToString(), out i))
                    {
                        while (vVI.Count < i)
                        {
                            vVI.Add(new SettingObject($"Virtual Input {vVI.Count + 1}"));
                        }
                    }
                    break;
                case "OUTPUT":
                    if (int.TryParse(channelsInfo.Property["NUM_OUTPUT"].ToString(), out i))
                    {
                        while (vOutput.Count < i)
                        {
                            vOutput.Add(new SettingObject($"Output Contact {vOutput.Count + 1}"));
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Pads every per-kind list to its channelsInfo count. This happens once per parse:
        /// after the first pass the flag blocks any repeat, so counts changed afterwards are not
        /// applied.
        /// </summary>
        private void UpdateListData()
        {
            // Each list grows with plain SettingObjects named by kind and 1-based position. For
            // example, NUM_AI 36 on an empty list adds Analog Input 1 through Analog Input 36, and
            // parsed sections later overwrite those slots by position. A list already at or above
            // its count gets nothing.
            if (!flag_updateList)
            {
                int i = 0;
                if (int.TryParse(channelsInfo.Property["NUM_AI"].ToString(), out i))
                {
                    while (vAnalogInputs.Count < i)
                    {
                        vAnalogInputs.Add(new SettingObject($"Analog Input {vAnalogInputs.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_SUM"].ToString(), out i))
                {
                    while (vSummations.Count < i)
                    {
                        vSummations.Add(new SettingObject($"Summation {vSummations.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_SEQ"].ToString(), out i))
                {
                    while (vSequence.Count < i)
                    {
                        vSequence.Add(new SettingObject($"Sequence {vSequence.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_EI"].ToString(), out i))
                {
                    while (vEI.Count < i)
                    {
                        vEI.Add(new SettingObject($"External Input {vEI.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_FREQ"].ToString(), out i))
                {
                    while (vFrequency.Count < i)
                    {
                        vFrequency.Add(new SettingObject($"Frequency {vFrequency.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_FAULTLOC"].ToString(), out i))
                {
                    while (vFL.Count < i)
                    {
                        vFL.Add(new SettingObject($"Fault Locator {vFL.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_LOGIC"].ToString(), out i))
                {
                    while (vLogic.Count < i)
                    {
                        vLogic.Add(new SettingObject($"Logic {vLogic.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_W_V"].ToString(), out i))
                {
                    while (vWatts.Count < i)
                    {
                        vWatts.Add(new SettingObject($"Watts/Vars Function {vWatts.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_IMP"].ToString(), out i))
                {
                    while (vImpedance.Count < i)
                    {
                        vImpedance.Add(new SettingObject($"Impedence Function {vImpedance.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_VI"].ToString(), out i))
                {
                    while (vVI.Count < i)
                    {
                        vVI.Add(new SettingObject($"Virtual Input {vVI.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_PF"].ToString(), out i))
                {
                    while (vPF.Count < i)
                    {
                        vPF.Add(new SettingObject($"Power Factor Function {vPF.Count + 1}"));
                    }
                }
                if (int.TryParse(channelsInfo.Property["NUM_OUTPUT"].ToString(), out i))
                {
                    while (vOutput.Count < i)
                    {
                        vOutput.Add(new SettingObject($"Output Contact {vOutput.Count + 1}"));
                    }
                }
                flag_updateList = true;
            }
        }

        /// <summary>
        /// Writes the parsed model under parent_node: a file attribute holding the full path, a
        /// count attribute, and one group child per vGroups entry, filled by that SettingGroup's
        /// FormatXml before being appended. parent_node must belong to a document, because its
        /// OwnerDocument creates the children. Errors are logged to the console and rethrown.
        /// </summary>
        public void FormatXml(XmlElement parent_node)
        {
            try
            {
                XmlDocument ownerDocument = parent_node.OwnerDocument;

                parent_node.SetAttribute("file", sFile);
                // count is the number of groups, not the number of setting objects inside them.
                parent_node.SetAttribute("count", Convert.ToString(vGroups.Count));
                // Children are appended in the dictionary's enumeration order of group keys.
                foreach (string k in vGroups.Keys)
                {
                    SettingGroup vTreeElement = vGroups[k];
                    var elm = ownerDocument.CreateElement("group");
                    vTreeElement.FormatXml(elm);
                    parent_node.AppendChild(elm);
                }
            }
            catch (Exception ex)
            {
                Console.Write($"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Fills the two alias tables, each only while it is empty, so the first Device builds them
        /// and later constructors leave them untouched.
        /// </summary>
        private void SetAliesName()
        {
            if (saClassAlias.Property.Count == 0)
            {
                // ParseModel indexes this table by ID, LIMITS, ANALOG_INPUT and the other raw keys
                // it names, so each of those keys has to stay present here.
                saClassAlias.AddProperty("ID", "Identification");
                saClassAlias.AddProperty("ELEMENT", "Element");
                saClassAlias.AddProperty("ANALOG_INPUT", "AnalogInput");
                saClassAlias.AddProperty("DIGITAL_INPUT", "DigitalInput");
                saClassAlias.AddProperty("SUMMATION", "Summations");
                saClassAlias.AddProperty("WATTS/VARS", "WattsVars");
                saClassAlias.AddProperty("FREQUENCY", "Frequencies");
                saClassAlias.AddProperty("LOGIC", "Logic");
                saClassAlias.AddProperty("FAULT_LOCATOR", "FaultLocator");
                saClassAlias.AddProperty("SEQUENCE", "Sequence");
                saClassAlias.AddProperty("IMPEDANCE", "Impedance");
                saClassAlias.AddProperty("LIMITS", "Limits");
                saClassAlias.AddProperty("PFDET", "PFFunctions");
                saClassAlias.AddProperty("VI", "VirtualInputs");
                saClassAlias.AddProperty("METERING_GROUP", "MeterGroups");
                saClassAlias.AddProperty("EXTENDED_TREND", "Trend");
                saClassAlias.AddProperty("CDR_CHAN", "CDRChannel");

            }
            // The keys here include group keys produced by saClassAlias, such as AnalogInput, and
            // literal group keys from ParseModel such as SCADA, PHASOR and CLASS_.
            if (saAlias.Property.Count == 0)
            {
                saAlias.AddProperty("AnalogInput", "Analog Inputs");
                saAlias.AddProperty("DigitalInput", "External Inputs");
                saAlias.AddProperty("Sequence", "Sequence Functions");
                saAlias.AddProperty("Impedance", "Impedance Functions");
                saAlias.AddProperty("WattsVars", "Watts/Vars Functions");
                saAlias.AddProperty("Logic", "Logic Functions");
                saAlias.AddProperty("VirtualInputs", "GOOSE Virtual Inputs");
                saAlias.AddProperty("SCADA", "SCADA Communication");
                saAlias.AddProperty("PHASOR", "PMU Phasor");
                saAlias.AddProperty("PMUANALOG", "PMU Analog");
                saAlias.AddProperty("PMUDGTL", "PMU Digital");
                saAlias.AddProperty("DNP_POINT_MAP", "DNP Point Map");
                saAlias.AddProperty("FaultLocator", "Fault Locator");
                saAlias.AddProperty("MeterGroups", "Meter Groups");
                saAlias.AddProperty("PFFunctions", "PF Functions");
                saAlias.AddProperty("CDRChannel", "CDR Channels");
                saAlias.AddProperty("CLASS_", "Class Data");

                saAlias.AddProperty("RECORD", "Records Configuration");

                // From here on the keys are setting keys rather than group keys used by
                // ParseModel.
                saAlias.AddProperty("SET_DATE", "Last Modified");
                saAlias.AddProperty("SERIAL_NUM", "Serial Number");
                saAlias.AddProperty("SETTINGS_VERS", "Setting Version");
                saAlias.AddProperty("NUM_BANKS", "Number of MPBs");
                saAlias.AddProperty("SYSTEM_FREQUENCY", "System Frequency");
                saAlias.AddProperty("IEDTYPE", "IED Type");
                saAlias.AddProperty("NUM_A_CHANNELS", "Number of Analog Channels");
                saAlias.AddProperty("EI_CHATTER_WINDOW", "External Inputs Chatter Limits Detection Window");
                saAlias.AddProperty("EI_CHATTER_TIME", "External Inputs Chatter Limits Recovery Time");
                saAlias.AddProperty("DET_CHATTER_WINDOW", "Derived Detector Chatter Limits Detection Window");
                saAlias.AddProperty("DET_CHATTER_TIME", "Derived Detector Chatter Limits Recovery Time");
                saAlias.AddProperty("COMM_ALARM", "Communication Alarm Output Contact");
                saAlias.AddProperty("REC_ALARM", "Recorder Nearly Full Output Contact");
                saAlias.AddProperty("TIME_SYNC_LOSS", "Time Sync Loss Output Contact");

                saAlias.AddProperty("INPUT_MODULE", "Module Type");
                saAlias.AddProperty("ANGLE_OFFSET", "Angle Offset");
                saAlias.AddProperty("PHASE_ERR", "Phase Error");
                saAlias.AddProperty("NOM_VALUE", "Nominal Level");
                saAlias.AddProperty("PRI_1", "Primary 1st Value");
                saAlias.AddProperty("SEC_1", "Secondary 1st Value");
                saAlias.AddProperty("PRI_2", "Primary 2nd Value");
                saAlias.AddProperty("SEC_2", "Secondary 2nd Value");
                saAlias.AddProperty("ROC_INT", "Rate of Change Interval");

                saAlias.AddProperty("PH_A_INDEX", "Phase A Input");
                saAlias.AddProperty("PH_B_INDEX", "Phase B Input");
                saAlias.AddProperty("PH_C_INDEX", "Phase C Input");

                saAlias.AddProperty("PSEQ", "Positive Sequence");
                saAlias.AddProperty("NSEQ", "Negative Sequence");
                saAlias.AddProperty("ZSEQ", "Zero Sequence");
                saAlias.AddProperty("CIRC_RAD", "Circle Radius");
                saAlias.AddProperty("IMPE_ROC_A", " ");
                saAlias.AddProperty("ACTIVE_State", "ACTIVE State");
                saAlias.AddProperty("INACTIVE_State", "INACTIVE State");
                saAlias.AddProperty("W", "Watts");
                saAlias.AddProperty("W_H_MAG_1", "Watts High Level Detector 1");
                saAlias.AddProperty("W_H_MAG_2", "Watts High Level Detector 2");
                saAlias.AddProperty("W_L_MAG_1", "Watts Low Level Detector 1");
                saAlias.AddProperty("W_L_MAG_2", "Watts Low Level Detector 2");
                saAlias.AddProperty("W_P_ROC_1", "Watts Positive ROC Detector 1");
                saAlias.AddProperty("W_P_ROC_2", "Watts Positive ROC Detector 2");
                saAlias.AddProperty("W_N_ROC_1", "Watts Negative ROC Detector 1");
                saAlias.AddProperty("W_N_ROC_2", "Watts Negative ROC Detector 2");
                saAlias.AddProperty("WATTS1ROC_INT", "Watts 1 Rate of Change Interval");
                saAlias.AddProperty("WATTS2ROC_INT", "Watts 2 Rate of Change Interval");
                saAlias.AddProperty("VARS_H_MAG", "Vars High Level");
                saAlias.AddProperty("VARS_L_MAG", "Vars Low Level");
                saAlias.AddProperty("VARS_P_ROC", "Vars Positive ROC");
                saAlias.AddProperty("VARS_N_ROC", "Vars Negative ROC");
                saAlias.AddProperty("VARSROC_INT", "Vars Rate of Change Interval");

                saAlias.AddProperty("DLY", "Delay");
                saAlias.AddProperty("REMOVE", "DeAssert");

                saAlias.AddProperty("INPUT1", "Input 1");
                saAlias.AddProperty("INPUT2", "Input 2");
                saAlias.AddProperty("INPUT3", "Input 3");
                saAlias.AddProperty("INPUT4", "Input 4");
                saAlias.AddProperty("INPUT5", "Input 5");
                saAlias.AddProperty("OPER1", "Operation 1");
                saAlias.AddProperty("OPER2", "Operation 2");
                saAlias.AddProperty("OPER3", "Operation 3");
                saAlias.AddProperty("OPER4", "Operation 4");
                saAlias.AddProperty("OPER5", "Operation 5");
                saAlias.AddProperty("NOTINP1", "Inverted Input 1");
                saAlias.AddProperty("NOTINP2", "Inverted Input 2");
                saAlias.AddProperty("NOTINP3", "Inverted Input 3");
                saAlias.AddProperty("NOTINP4", "Inverted Input 4");
                saAlias.AddProperty("NOTINP5", "Inverted Input 5");
                saAlias.AddProperty("X1", "Postive Sequence Reactance");
                saAlias.AddProperty("X0", "Zero Sequence Reactance");
                saAlias.AddProperty("R1", "Postive Sequence Resistance");
                saAlias.AddProperty("R0", "Zero Sequence Resistance");

                saAlias.AddProperty("TRIG_INDEX", "Initiating Event");

                saAlias.AddProperty("IND", "Inductive");
                saAlias.AddProperty("CAP", "Capacitive");
                saAlias.AddProperty("ANLG", "Analog");
                saAlias.AddProperty("FREQ", "Frequency");

                saAlias.AddProperty("FORMAT_FREQ", "Reporting Format Freq / ROC Freq");
                saAlias.AddProperty("SVC_CLASS", "Standard");
                saAlias.AddProperty("ADDR", "Address");
                saAlias.AddProperty("BAUDRATE", "Baud Rate");
                saAlias.AddProperty("IP", "IP");
                saAlias.AddProperty("IED", "IED");
                saAlias.AddProperty("UDP", "UDP");
                saAlias.AddProperty("CONN", "Connection");


                saAlias.AddProperty("ACTIVE_State_VI", "ACTIVE State");
                saAlias.AddProperty("INACTIVE_State_VI", "INACTIVE State");
                saAlias.AddProperty("TRANS_TRIGGER_MODE", "High Speed Recording: Trigger Mode");
                saAlias.AddProperty("TRANS_PRE_TRIG_LEN", "High Speed Recording: Pre-trigger Time");
                saAlias.AddProperty("TRANS_POST_TRIG_LEN", "High Speed Recording: Post-trigger Time");
                saAlias.AddProperty("TRANS_REC_LEN", "High Speed Recording: Normal Record Length");
                saAlias.AddProperty("TRANS_MAX_REC_LEN", "High Speed Recording: Maximum Record Length");
                saAlias.AddProperty("SWING_PRE_TRIG_LEN", "Low Speed Recording: Pre-trigger Time");
                saAlias.AddProperty("SWING_REC_LEN", "Low Speed Recording: Normal Record Length");
                saAlias.AddProperty("SWING_MAX_REC_LEN", "Low Speed Recording: Maximum Record Length");

                saAlias.AddProperty("ACTIVE_STR", "Active Label");
                saAlias.AddProperty("INACTIVE_STR", "Inactive Label");
                saAlias.AddProperty("DESC", "Description");
                saAlias.AddProperty("Desc", "Description");
                saAlias.AddProperty("MIN", "Minimum");
                saAlias.AddProperty("NUM", "Number");
                saAlias.AddProperty("PRI", "Primary");
                saAlias.AddProperty("SEC", "Secondary");
                saAlias.AddProperty("V", "Voltage");
                saAlias.AddProperty("I", "Current");
                saAlias.AddProperty("INDEX", "Input");
                saAlias.AddProperty("EXT", "External");
                saAlias.AddProperty("H", "High");
                saAlias.AddProperty("MAG", "Magnitude");
                saAlias.AddProperty("L", "Low");
                saAlias.AddProperty("N", "Negative");
                saAlias.AddProperty("P", "Positive");
                saAlias.AddProperty("ROC", "Rate of Change");
                saAlias.AddProperty("INT", "Interval");
                saAlias.AddProperty("S", "Single");
                saAlias.AddProperty("HARM", "Harmonic");
                saAlias.AddProperty("THD", "Total Harmonic Distortion");
            }
        }
        /// <summary>
        /// Maps module codes, stored as text, to module descriptions; several codes share the same
        /// description. The table is built only while it is empty.
        /// </summary>
        private void SetModuleName()
        {
            if (saModule.Property.Count == 0)
            {
                saModule.AddProperty("401003", "69Vac Common Neutral");
                saModule.AddProperty("401006", "69Vac Isolated Neutral");
                saModule.AddProperty("401026", "69Vac");
                saModule.AddProperty("401010", "480Vac");
                saModule.AddProperty("401022", "Low V");
                saModule.AddProperty("401016", "DC");
                saModule.AddProperty("401002", "5Aac");
                saModule.AddProperty("401012", "5A Clamp On");
                saModule.AddProperty("401013", "5A Split Core");
                saModule.AddProperty("401014", "5Aac");
                saModule.AddProperty("401017", "1A Split Core");
                saModule.AddProperty("401020", "1Aac");
                saModule.AddProperty("401021", "1Aac");
                saModule.AddProperty("110739", "5A HiMax");
                saModule.AddProperty("110748", "1A HiMax");
                saModule.AddProperty("401025", "1Aac/5Aac");
                saModule.AddProperty("401027", "DC");
            }
        }
        /// <summary>
        /// Maps priority codes 0 to 3, stored as text, to labels, so callers must look them up by
        /// the string form. Built only while empty.
        /// </summary>
        private void SetPriority()
        {
            if (saPriority.Property.Count == 0)
            {
                saPriority.AddProperty("0", "No Priority");
                saPriority.AddProperty("1", "Low");
                saPriority.AddProperty("2", "Medium");
                saPriority.AddProperty("3", "High");
            }
        }
        /// <summary>
        /// Maps alarm codes 0 to 6, stored as text, to output contact labels, with code 0 meaning
        /// no contact. Built only while empty.
        /// </summary>
        private void SetAlam()
        {
            if (saAlam.Property.Count == 0)
            {
                saAlam.AddProperty("0", "No Alarm Contact");               
                saAlam.AddProperty("1", "Contact 2");
                saAlam.AddProperty("2", "Contact 3");
                saAlam.AddProperty("3", "Contact 5");
                saAlam.AddProperty("4", "Contact 6");
                saAlam.AddProperty("5", "Contact 7");
                saAlam.AddProperty("6", "Contact 8");
            }
        }

        /// <summary>
        /// Fills channelsInfo with default counts only while it is empty, so calling it again does
        /// not undo changes made by UpdateChannelInfo; ParseModel gets the defaults back by
        /// replacing channelsInfo first. Counts are stored as text and read back with int.TryParse.
        /// </summary>
        public static void SetChannelsInfo()
        {
            if (channelsInfo.Property.Count == 0)
            {
                channelsInfo.AddProperty("NUM_AI", "36");
                channelsInfo.AddProperty("NUM_EI", "64");
                channelsInfo.AddProperty("NUM_SUM", "30");
                channelsInfo.AddProperty("NUM_SEQ", "12");
                channelsInfo.AddProperty("NUM_IMP", "18");
                channelsInfo.AddProperty("NUM_W_V", "18");
                channelsInfo.AddProperty("NUM_FREQ", "12");
                channelsInfo.AddProperty("NUM_LOGIC", "30");
                // NUM_EV_TIMER and the keys from NUM_METER_GROUPS down are not read by the padding
                // methods in this class.
                channelsInfo.AddProperty("NUM_EV_TIMER", "18");
                channelsInfo.AddProperty("NUM_OUTPUT", "8");
                channelsInfo.AddProperty("NUM_FAULTLOC", "10");
                channelsInfo.AddProperty("NUM_VI", "256");
                channelsInfo.AddProperty("NUM_PF", "18");

                channelsInfo.AddProperty("NUM_METER_GROUPS", "10");
                channelsInfo.AddProperty("NUM_SYNCHROPHASORS", "36");
                channelsInfo.AddProperty("NUM_PMUANALOGS", "24");
                channelsInfo.AddProperty("NUM_PMUDIGITALS", "4");
                channelsInfo.AddProperty("NUM_DNP_AI_POINTS", "438");
            }
        }

        /// <summary>
        /// Overrides default counts according to the leading digits of the trimmed file version;
        /// versions matching none of the prefixes change nothing. Example: version " 701" with type
        /// "4006" gives 48 summations and 24 sequences. Because ParseModel rebuilds channelsInfo at
        /// its start, a change only shapes the slot lists if it is made after that reset and before
        /// the first padding.
        /// </summary>
        public static void UpdateChannelInfo(string fileVersion, string fileType)
        {
            // Version 406 only lowers the frequency count, to 2.
            if (fileVersion.Trim().StartsWith("406"))
            {
                channelsInfo.UpdateProperty("NUM_FREQ", "2");
                return;
            }
            else if (fileVersion.Trim().StartsWith("701"))
            {
                // For 701, fileType must equal 4005 or 4006 exactly, untrimmed, for NUM_SEQ to be
                // set. Any other type keeps the current sequence count.
                channelsInfo.UpdateProperty("NUM_SUM", "48");
                if (fileType == "4005")
                {
                    channelsInfo.UpdateProperty("NUM_SEQ", "12");
                }
                if (fileType == "4006")
                {
                    channelsInfo.UpdateProperty("NUM_SEQ", "24");
                    return;
                }
            }
            else if (fileVersion.Trim().StartsWith("702"))
            {
                // Versions 702 and 703 set the same two counts whatever the fileType is.
                channelsInfo.UpdateProperty("NUM_SUM", "48");
                channelsInfo.UpdateProperty("NUM_SEQ", "24");
                return;

            }
            else if (fileVersion.Trim().StartsWith("703"))
            {
                channelsInfo.UpdateProperty("NUM_SUM", "48");
                channelsInfo.UpdateProperty("NUM_SEQ", "24");
            }
        }
    }
}
