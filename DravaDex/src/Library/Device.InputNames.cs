/*
 * Rewrites the semicolon-separated source lists held in selected protection parameters so that
 * each entry pointing at an external input, a programmable logic item or a VI also shows that
 * item's current name. The method finds two setting groups, then up to three setting objects
 * inside the info group: Scheme Selector, SOTF and 50BF. For each named parameter it splits Value
 * on semicolons, turns each recognised entry into a labelled form such as "PL 5 [name]" using the
 * device's vEI, vPLogic and vVI lists, and writes the joined text back. Parameters are changed in
 * place, one after another in a fixed order. Any exception ends the whole pass silently, so
 * parameters already rewritten keep their new text and the rest keep their old text.
 */
namespace DravaDex.Library;

public partial class Device
{
    /// <summary>
    /// Takes no arguments and returns nothing; its only effect is to set Value on ParamInfo objects
    /// reached through vGroups. An entry already in "PL 5 [name]" form still contains "PL", and its
    /// second word is still "5", so running the method again relabels it with whatever name
    /// vPLogic[4] has at that time.
    /// </summary>
    private void RenameEIPLVIFromList()
    {
        // The empty catch takes every exception and reports nothing. That includes a non-numeric
        // id rejected by Convert.ToInt32, an id of zero or one past the list length giving an
        // out-of-range index, a null Value reaching Split, and a found object that is not a
        // SettingObject failing the cast.
        try
        {
            // ContainsKey is checked before the indexer is used, so a missing group yields null
            // here instead of a lookup on an absent key.
            SettingGroup identificationGroup = vGroups.ContainsKey("Identification") ? vGroups["Identification"] : null;
            // SettingInfoGroupName is a member defined on Device; the info group it names holds
            // every setting object searched below.
            SettingGroup infoGroup = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;
            // Both groups must be present, or nothing below runs and no Value changes. Past this
            // check only infoGroup's objects are searched.
            if (infoGroup is not null && identificationGroup is not null)
            {
                // Each lookup takes the first object whose GetName() equals the text exactly, with
                // matching case. FirstOrDefault gives null when nothing matches, and the cast
                // carries that null through. Each of the three objects drives its own section
                // below, and a missing one skips only its own section.
                SettingObject schemeSelector = (SettingObject)infoGroup.vSettingObject.Where(x => x.GetName() == "Scheme Selector").FirstOrDefault();
                // The 50BF and SOTF objects are found here but handled only after every Scheme
                // Selector parameter has been processed.
                SettingObject protection50BFScheme = (SettingObject)infoGroup.vSettingObject.Where(x => x.GetName() == "50BF").FirstOrDefault();
                SettingObject protectionSchemeSOTF = (SettingObject)infoGroup.vSettingObject.Where(x => x.GetName() == "SOTF").FirstOrDefault();
                // Scheme Selector supplies eleven lists: three receiver inputs and eight BFI
                // lists.
                if (schemeSelector is not null)
                {
                    // Parameters are matched by exact Name. The third receiver's name has a DEF_
                    // prefix that the first two lack, and any string that does not equal the Name
                    // exactly leaves that parameter unprocessed.
                    ParamInfo rec1Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_RCVR1_IP").FirstOrDefault();
                    ParamInfo rec2Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_RCVR2_IP").FirstOrDefault();
                    ParamInfo rec3Paramc = schemeSelector.cProperties.Where(x => x.Name == "DEF_SCHEME_RCVR3_IP").FirstOrDefault();
                    // A parameter is converted only when it was found; a missing one is skipped
                    // and the others still run.
                    if (rec1Paramc is not null)
                    {
                        // sValue collects converted entries, each ending in a semicolon. source
                        // receives the trimmed text that replaces Value.
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // Splitting on ';' gives one item per entry. Empty segments, for example
                        // from ";;" or a trailing ';', match no branch and add nothing.
                        foreach (string item in rec1Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            // Branches are tried in this order and the first match wins; each is a
                            // case-sensitive substring test. An item that matches none of them,
                            // such as "None", adds an empty string and so disappears from the
                            // rewritten list.
                            if (item.Contains("External Input"))
                            {
                                // The id is the second space-separated word of the item. It is
                                // read as a 1-based position, so the element used is at index
                                // id-1.
                                string id = item.Split(' ')[1];
                                // The entry is rewritten with the short EI label, the same id, and
                                // the current name of vEI[id-1] in square brackets.
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                // Example: "PL 5" splits into "PL" and "5", so id is "5" and the
                                // entry becomes "PL 5 [" plus vPLogic[4].GetName() plus "];".
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                // VI entries follow the same pattern: "VI 2" reads vVI[1] and
                                // becomes "VI 2 [name];". An id of 0 gives index -1, which throws
                                // and ends the pass.
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                // Entries containing "Disable" are kept word for word, and their
                                // separator is added back.
                                textvalue = item + ";";
                            }
                            // Each entry adds its own trailing semicolon, and the last one is
                            // trimmed afterwards, so no entry needs to know whether it is the
                            // first.
                            sValue += textvalue;
                        }

                        // Value is replaced only when at least one entry was recognised. A list
                        // whose entries all fail to match keeps its original text instead of
                        // becoming empty.
                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                // TrimEnd removes the final separator: "PL 5 [A];VI 2 [B];"
                                // becomes "PL 5 [A];VI 2 [B]".
                                source = sValue.TrimEnd(';');
                                // The assignment goes to the ParamInfo found in schemeSelector's
                                // cProperties, so the rewritten list is what that object holds
                                // from now on.
                                rec1Paramc.Value = source;
                            }
                    }
                    // The second receiver list is converted in the same way. If it fails, the
                    // first receiver keeps its rewritten value, because that value was already
                    // written.
                    if (rec2Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // The split reads the text as it stands now. The earlier blocks changed
                        // only their own parameters, so this one is unaffected by them.
                        foreach (string item in rec2Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;
                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                rec2Paramc.Value = source;
                            }
                    }
                    // The third receiver, found under its DEF_ name, goes through the same
                    // conversion as the first two.
                    if (rec3Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // The recognised forms are the same here: external input, PL, VI and
                        // Disable. Any other entry is dropped if at least one entry in the list is
                        // recognised.
                        foreach (string item in rec3Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }

                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;
                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                rec3Paramc.Value = source;
                            }
                    }

                    // Eight BFI source lists are looked up by exact name in the same Scheme
                    // Selector object: main and aux for phases A, B and C, plus one three-phase
                    // list for each of main and aux.
                    ParamInfo A4Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_MAIN_APHASE_BFI").FirstOrDefault();
                    ParamInfo B4Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_MAIN_BPHASE_BFI").FirstOrDefault();
                    ParamInfo C4Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_MAIN_CPHASE_BFI").FirstOrDefault();
                    ParamInfo A5Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_AUX_APHASE_BFI").FirstOrDefault();
                    ParamInfo B5Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_AUX_BPHASE_BFI").FirstOrDefault();
                    ParamInfo C5Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_AUX_CPHASE_BFI").FirstOrDefault();
                    ParamInfo A3Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_MAIN_3PHASE_BFI").FirstOrDefault();
                    ParamInfo A6Paramc = schemeSelector.cProperties.Where(x => x.Name == "SCHEME_PROT_SCHEME_AUX_3PHASE_BFI").FirstOrDefault();
                    // Processing order is main A, B, C, then main 3-phase, then aux A, B, C, then
                    // aux 3-phase. This differs from the lookup order above, and because an
                    // exception stops the pass, it decides which lists are already rewritten when
                    // one occurs.
                    if (A4Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // Main A-phase list: each recognised entry is relabelled with its item's
                        // current name, and the joined text replaces Value only if it is not
                        // empty.
                        foreach (string item in A4Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                // As in every block, a Disable entry is not looked up in any list
                                // and cannot throw.
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A4Paramc.Value = source;
                            }
                    }
                    // Main B-phase list, converted independently of the A-phase result.
                    if (B4Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // A B-phase entry such as "VI 3" becomes "VI 3 [" plus vVI[2].GetName()
                        // plus "]", with its semicolon trimmed if it is the last entry.
                        foreach (string item in B4Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                B4Paramc.Value = source;
                            }
                    }
                    // Main C-phase list, the last of the per-phase main lists.
                    if (C4Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // An id larger than the list it indexes throws at this point and leaves
                        // every later list, including both three-phase lists, unchanged.
                        foreach (string item in C4Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                C4Paramc.Value = source;
                            }
                    }
                    // The main three-phase list is handled before any aux list, although it was
                    // looked up after them.
                    if (A3Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // The list is converted the same way as the per-phase lists; nothing ties
                        // its entries to theirs.
                        foreach (string item in A3Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A3Paramc.Value = source;
                            }
                    }
                    // The aux A-phase list begins the aux group; the three main per-phase lists
                    // and the main three-phase list are finished by now.
                    if (A5Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // A list containing only "Disable" becomes "Disable" again, because the
                        // added semicolon is trimmed.
                        foreach (string item in A5Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A5Paramc.Value = source;
                            }
                    }
                    // Aux B-phase list, converted independently.
                    if (B5Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // A list like "PL 1;None" becomes "PL 1 [name]": the unrecognised "None"
                        // adds nothing, and the trailing separator is trimmed.
                        foreach (string item in B5Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                B5Paramc.Value = source;
                            }
                    }
                    // Aux C-phase list.
                    if (C5Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // The items are read from C5Paramc's own Value; each block splits only its
                        // own parameter's text.
                        foreach (string item in C5Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;
                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                C5Paramc.Value = source;
                            }
                    }
                    // The aux three-phase list is the last Scheme Selector list processed.
                    if (A6Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in A6Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        // If this is reached without an exception, all eleven Scheme Selector
                        // lists that were found have been rewritten wherever they contained a
                        // recognised entry.
                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A6Paramc.Value = source;
                            }
                    }
                }

                // The SOTF section runs only when the object was found, and it does not depend on
                // whether Scheme Selector existed.
                if (protectionSchemeSOTF is not null)
                {
                    // Unlike the exact-name lookups above, these match by suffix: the first
                    // property whose Name ends with the text is used. Names ending in
                    // MAIN_BRK_STAT and AUX_BRK_STAT cannot match each other's suffix.
                    ParamInfo A10Paramc = protectionSchemeSOTF.cProperties.Where(x => x.Name.EndsWith("CLOSE_PULSE")).FirstOrDefault();
                    ParamInfo B10Paramc = protectionSchemeSOTF.cProperties.Where(x => x.Name.EndsWith("MAIN_BRK_STAT")).FirstOrDefault();
                    ParamInfo C10Paramc = protectionSchemeSOTF.cProperties.Where(x => x.Name.EndsWith("AUX_BRK_STAT")).FirstOrDefault();
                    // The close pulse list is converted first; the two breaker status lists
                    // follow.
                    if (A10Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // The same entry forms are recognised as in Scheme Selector, and the same
                        // vEI, vPLogic and vVI lists are indexed, so names stay consistent across
                        // objects.
                        foreach (string item in A10Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A10Paramc.Value = source;
                            }
                    }
                    // The main breaker status list is converted in the same way and written back
                    // only if some entry was recognised.
                    if (B10Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in B10Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;
                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                B10Paramc.Value = source;
                            }
                    }
                    // The aux breaker status list is the last SOTF parameter.
                    if (C10Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // If no property ends with AUX_BRK_STAT, C10Paramc is null and this block
                        // is skipped without error.
                        foreach (string item in C10Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                C10Paramc.Value = source;
                            }
                    }
                }
                // The 50BF section runs last, after both Scheme Selector and SOTF.
                if (protection50BFScheme is not null)
                {
                    // These names are the Scheme Selector BFI names without the leading SCHEME_,
                    // and each must equal a Name inside the 50BF object exactly.
                    ParamInfo A100Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_MAIN_APHASE_BFI").FirstOrDefault();
                    ParamInfo B100Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_MAIN_BPHASE_BFI").FirstOrDefault();
                    ParamInfo C100Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_MAIN_CPHASE_BFI").FirstOrDefault();
                    ParamInfo A200Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_AUX_APHASE_BFI").FirstOrDefault();
                    ParamInfo B200Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_AUX_BPHASE_BFI").FirstOrDefault();
                    ParamInfo C200Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_AUX_CPHASE_BFI").FirstOrDefault();
                    ParamInfo A300Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_MAIN_3PHASE_BFI").FirstOrDefault();
                    ParamInfo A600Paramc = protection50BFScheme.cProperties.Where(x => x.Name == "PROT_SCHEME_AUX_3PHASE_BFI").FirstOrDefault();
                    // The order follows the Scheme Selector BFI lists: main A, B, C, main 3-phase,
                    // then aux A, B, C, aux 3-phase.
                    if (A100Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // Main A-phase 50BF list: for example "External Input" entries take vEI,
                        // while "Disable" passes through unchanged.
                        foreach (string item in A100Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A100Paramc.Value = source;
                            }
                    }
                    // Main B-phase 50BF list.
                    if (B100Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        // Whitespace is not trimmed, so an entry with a leading space, such as "
                        // PL 4", splits into an empty first word and "PL", and "PL" is not a
                        // number.
                        foreach (string item in B100Paramc.Value.Split(';'))
                        {

                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                B100Paramc.Value = source;
                            }
                    }

                    // Main C-phase 50BF list.
                    if (C100Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in C100Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                C100Paramc.Value = source;
                            }
                    }
                    // The main three-phase 50BF list comes before the aux lists, matching the
                    // order used in Scheme Selector.
                    if (A300Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in A300Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A300Paramc.Value = source;
                            }
                    }
                    // Aux A-phase 50BF list.
                    if (A200Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in A200Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A200Paramc.Value = source;
                            }
                    }
                    // Aux B-phase 50BF list.
                    if (B200Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in B200Paramc.Value.Split(';'))
                        {

                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                B200Paramc.Value = source;
                            }
                    }
                    // Aux C-phase 50BF list.
                    if (C200Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in C200Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }

                            sValue += textvalue;

                        }

                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                C200Paramc.Value = source;
                            }
                    }
                    // The aux three-phase 50BF list is the final parameter the method touches.
                    if (A600Paramc is not null)
                    {
                        string sValue = string.Empty;
                        string source = string.Empty;
                        foreach (string item in A600Paramc.Value.Split(';'))
                        {
                            string textvalue = string.Empty;
                            if (item.Contains("External Input"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"EI {id} [{vEI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("PL"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"PL {id} [{vPLogic[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("VI"))
                            {
                                string id = item.Split(' ')[1];
                                textvalue = $"VI {id} [{vVI[Convert.ToInt32(id) - 1].GetName()}];";
                            }
                            else if (item.Contains("Disable"))
                            {
                                textvalue = item + ";";
                            }
                            sValue += textvalue;

                        }

                        // Reaching this check without an exception means every parameter that was
                        // found and contained a recognised entry now shows its items' current
                        // names.
                        if (sValue is not null)
                            if (sValue != string.Empty)
                            {
                                source = sValue.TrimEnd(';');
                                A600Paramc.Value = source;
                            }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
