/*
 * Turns the device's output-matrix settings into readable rows: each setting value is a packed
 * integer whose bits select output contacts, LEDs, BFI and recording flags, and an external
 * blocking source. ParseKVP renames alternate keys through alterParamList and decodes each value
 * into text according to the section it came from. It then either stores a new row through the
 * base class, with a sequence number from paramList, or appends the text to the row already stored
 * under the same key. Only ACTIONS and OUTPUTS create rows; ACTIONS_2 and OUTPUTS_2 only extend
 * existing rows, so for a given key those sections must be parsed after the first two. The
 * constructor fills the lookup tables, and bsFlags keeps the decoded bits of the latest value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library;

/// <summary>
/// One instance collects rows from the four sections ACTIONS, OUTPUTS, ACTIONS_2 and OUTPUTS_2, so
/// the rows already held in cProperties decide how a later section's key is handled.
/// </summary>
public class OutputMatrix : SettingObject
{
    /// <summary>
    /// Maps each known key to the sequence number handed to base.ParseKVP. The numbers run in
    /// blocks: 1 to 117 for single functions, 121 to 144 for INPUT1-24, 151 to 174 for PROLOGIC,
    /// 181 to 210 for VI and 211 to 222 for SPC.
    /// </summary>
    public Dictionary<string, int> paramList = new Dictionary<string, int>();
    /// <summary>
    /// A key listed here can still extend an existing row, but it never creates a new one; the
    /// constructor leaves this table empty.
    /// </summary>
    public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
    /// <summary>
    /// Alternate key to the key used in paramList; every target filled in below is a paramList key.
    /// </summary>
    public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

    /// <summary>
    /// Holds the 0/1 digits of the value being decoded, and bsFlags[j] is read as contact or LED
    /// j+1. The list is overwritten for each value, so after ParseKVP it holds the bits of the last
    /// number parsed. Indices up to 30 are read.
    /// </summary>
    public List<int> bsFlags = new List<int>();

    /// <summary>
    /// The tables are filled before any ParseKVP call can use them; adding a key twice makes
    /// Dictionary.Add throw, and construction fails.
    /// </summary>
    public OutputMatrix(string name, int id = 1) : base(name, id)
    {
        AddParamList();
        ParamNoDisplayList();
        AlterParamList();
    }

    /// <summary>
    /// KVPを解析し、SettingObjectを生成する
    /// </summary>
    /// <param name="kvp">"NAME=VALUE"の文字列</param>
    public override void ParseKVP(string kvp, string actualSectionName, int seq = 1)
    {
        // The key is only the text before the first '=', and the value only the text between the
        // first and second '='; a line with no '=' gets an empty value.
        string key;
        var s = kvp.Split('=');
        key = s[0].Trim();
        var value = s.Count() > 1 ? s[1].Trim() : "";

        //項目の読み替えが必要なものがあればここで行う
        if (alterParamList.ContainsKey(key))
        {
            // Renaming happens before the row lookup and the paramList lookup, so an alternate
            // name shares its target's row and number; for example, D67TRIP is handled as
            // D67_HV_TRIP with sequence 91.
            key = alterParamList[key];
            kvp = key + "=" + value;
        }

        // A setting may carry several values; each is decoded on its own and replaced in place by
        // its text, keeping list order so the merge below can pair values by index.
        var listPV = value.SplitParamValue();
        for (int i = 0; i < listPV.Count; i++)
        {
            //2進数に変換
            long num = 0;
            // A value that is not a whole number marks the whole object Invalid and leaves the
            // text "Invalid" in its slot; the remaining values are still decoded.
            if (!long.TryParse(listPV[i], out num))
            {
                Invalid = true;
                listPV[i] = "Invalid";
                continue;
            }
            // The binary text is reversed and turned into 0/1 integers, so that bsFlags[j] is the
            // digit the code treats as contact or LED j+1.
            var binList = CommonLib.ConvertDecimalToBinary(num, 32).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
            bsFlags = binList;

            // ACTIONS lists the set contacts; with four outputs and bsFlags[0] and bsFlags[2] set,
            // the text is "Output Contacts Active:1, 3".
            if (actualSectionName == "ACTIONS")
            {
                //「出力接点動作」
                var triggerList = string.Empty;
                // One flag is read per configured output, so Device.vOutput.Count must stay within
                // the length of bsFlags.
                for (int j = 0; j < Device.vOutput.Count; j++)
                {
                    if (bsFlags[j] == 1)
                    {
                        if (string.IsNullOrEmpty(triggerList)) triggerList = $"{j + 1}";
                        else triggerList += $", {j + 1}";
                    }
                }
                // An all-zero mask still yields a row, reading None, rather than an empty text.
                if (string.IsNullOrEmpty(triggerList)) triggerList = "None";
                listPV[i] = "Output Contacts Active:" + triggerList;
            }
            else if (actualSectionName == "OUTPUTS")
            {
                //「状態監視」
                var triggerList = string.Empty;
                for (int j = 0; j < Device.vOutput.Count; j++)
                {
                    if (bsFlags[j] == 1)
                    {
                        if (string.IsNullOrEmpty(triggerList)) triggerList = $"{j + 1}";
                        else triggerList += $", {j + 1}";
                    }
                }
                if (string.IsNullOrEmpty(triggerList)) triggerList = "None";
                triggerList = "Output Contacts Active:" + triggerList;

                // Bits 27 to 30 are read as BFI-TV, BFI-LV, BFI-HV and Recording, and each is
                // written as either Active or Inactive, so an OUTPUTS text always ends with four
                // '|' fields.
                if (bsFlags[27] == 1) triggerList += "|BFI-TV:Active";
                else triggerList += "|BFI-TV:Inactive";
                if (bsFlags[28] == 1) triggerList += "|BFI-LV:Active";
                else triggerList += "|BFI-LV:Inactive";
                if (bsFlags[29] == 1) triggerList += "|BFI-HV:Active";
                else triggerList += "|BFI-HV:Inactive";
                if (bsFlags[30] == 1) triggerList += "|Recording:Active";
                else triggerList += "|Recording:Inactive";
                listPV[i] = triggerList;
            }

            // This is a separate if, not an else-if, but the section names differ, so for each
            // value at most one of the branches runs.
            if (actualSectionName == "ACTIONS_2")
            {
                //「出力接点動作(2)」
                var flagList = string.Empty;
                var ledActive = false;
                var senceFlag = false;

                // Keys containing PHASE skip the BFI/Recording fields here and the External
                // Blocking field below, and carry only the LED part.
                if (!key.Contains("PHASE"))
                {
                    if (bsFlags[27] == 1) flagList = "|BFI-TV:Active";
                    else flagList = "|BFI-TV:Inactive";
                    if (bsFlags[28] == 1) flagList += "|BFI-LV:Active";
                    else flagList += "|BFI-LV:Inactive";
                    if (bsFlags[29] == 1) flagList += "|BFI-HV:Active";
                    else flagList += "|BFI-HV:Inactive";
                    if (bsFlags[30] == 1) flagList += "|Recording:Active";
                    else flagList += "|Recording:Inactive";
                }

                // Bits 0 to 16 select LEDs 1 to 17, and each set bit adds its own field.
                for (int j = 0; j <= 16; j++)
                {
                    if (bsFlags[j] == 1)
                    {
                        flagList = flagList + $"|Target LED:{j + 1}";
                        ledActive = true;
                    }
                }
                //17番はアラーム専用
                if (bsFlags[17] == 1 && !ledActive)
                {
                    // Unlike OUTPUTS_2, the alarm bit here counts only when no numbered LED is
                    // set; if a numbered LED is set, bit 17 is ignored.
                    flagList = flagList + $"|Target LED:Alarm";
                    ledActive = true;
                }
                if (!ledActive) flagList = flagList + $"|Target LED:None";

                //外部ブロッキング
                if (!key.Contains("PHASE"))
                {
                    // The blocking source is picked by position from external inputs, then PLogic
                    // entries, then VI entries, so reordering these AddRange calls changes which
                    // name a stored number points to.
                    List<ISettingObject> listTrigger = new List<ISettingObject>();
                    listTrigger.AddRange(Device.vEI);
                    listTrigger.AddRange(Device.vPLogic);
                    listTrigger.AddRange(Device.vVI);
                    var binS = string.Empty;
                    // Bits 18 to 24 form a 7-bit number, with bit 18 as its lowest digit because
                    // each later bit is put in front; bits 18 and 19 set give "0000011", which is
                    // 3.
                    for (int j = 18; j <= 24; j++)
                    {
                        binS = bsFlags[j].ToString() + binS;
                    }
                    var trgNum = CommonLib.BinaryToDecimal(binS);
                    // 0 means no blocking source, and n picks the n-th entry: with five external
                    // inputs, 3 is the third input and 6 is the first vPLogic entry. The number
                    // must not exceed the three lists' combined count.
                    if (trgNum > 0)
                    {
                        var triggerName = listTrigger[trgNum - 1].GetName();
                        flagList += "|External Blocking:" + triggerName;
                        senceFlag = true;
                    }
                    if (!senceFlag) flagList += "|External Blocking:Unused";
                }
                listPV[i] = flagList;
            }
            else if (actualSectionName == "OUTPUTS_2")
            {
                //「状態監視(2)」
                var flagList = string.Empty;
                var senceFlag = false;
                // Each set bit adds its own numbered LED. Bit 11, the alarm, replaces any
                // numbered LED.
                for (int j = 0; j <= 10; j++)
                {
                    if (bsFlags[j] == 1)
                    {
                        flagList += $"|Target LED:{j + 1}";
                        senceFlag = true;
                    }
                }
                //11番はアラーム専用
                if (bsFlags[11] == 1)
                {
                    flagList = $"|Target LED:Alarm";
                    senceFlag = true;
                }
                if (!senceFlag) flagList = "|Target LED:None";
                listPV[i] = flagList;
            }
        }

        //フラグは末尾に付与する
        // ACTIONS and OUTPUTS share this one object, so a key that the other of the two has
        // already stored is appended to that row, after a '|', instead of making a second row of
        // the same name.
        var param = cProperties.Where(p => p.Name == key).FirstOrDefault();
        // A row already stored under the key gets the new text appended. An ACTIONS_2 or OUTPUTS_2
        // entry with no stored row is dropped here, and also below, since only ACTIONS and OUTPUTS
        // create rows.
        if (actualSectionName == "ACTIONS_2" || actualSectionName == "OUTPUTS_2" || param != null)
        {
            if (param != null)
            {
                var listParam = param.Value.SplitParamValue();
                for (int i = 0; i < listParam.Count; i++)
                {
                    // Values are paired by index, so the new setting needs at least as many values
                    // as the stored row. The '|' is added only for ACTIONS/OUTPUTS text because
                    // the _2 texts already begin with one; "Output Contacts Active:1" plus
                    // "|Target LED:Alarm" becomes "Output Contacts Active:1|Target LED:Alarm".
                    listParam[i] += (actualSectionName is "ACTIONS" or "OUTPUTS" ? "|" : "") + listPV[i];
                }
                var v = listParam.JoinParamValues();
                param.Value = v;
            }
        }
        else
        {
            //上記以外は通常どおりパースする
            var val = listPV.JoinParamValues();
            // The text is rebuilt with the renamed key and with the decoded texts in place of the
            // raw numbers before base.ParseKVP receives it.
            kvp = key + "=" + val;
        }

        if (!paramNoDisplayList.ContainsKey(key))
        {
            //出力接点動作説明・出力状態監視                
            if (actualSectionName is "ACTIONS" or "OUTPUTS" && param == null)
            {
                // The seq passed in is replaced by the key's paramList number, so an unknown key
                // gets 1, the same number as PHASE_A_TRIP.
                seq = paramList.ContainsKey(kvp.Split('=')[0]) ? paramList[kvp.Split('=')[0]] : 1;
                if (kvp.Split('=')[0].StartsWith("INPUT"))
                {
                    // An INPUT row is kept only up to the number of configured external inputs:
                    // with 8 entries in Device.vEI the limit is 128, so INPUT8 (128) is stored and
                    // INPUT9 (129) is not. An INPUT-prefixed key missing from paramList gets 1 and
                    // passes.
                    if (seq <= Device.vEI.Count + 120) //INPUTの読み込みは、入力追加分まで
                    {
                        base.ParseKVP(kvp, seq);
                        return;
                    }
                }
                else
                {
                    base.ParseKVP(kvp, seq);
                }
            }
        }
    }

    /// <summary>
    /// Writes only what SettingObject.FormatXml writes; the decoded texts reach the XML only
    /// through the rows the base class holds.
    /// </summary>
    public override void FormatXml(XmlElement e)
    {
        base.FormatXml(e);
    }

    /// <summary>
    /// Each block restarts its counter at a fixed base so the groups stay apart. Inserting a key
    /// inside a block shifts the number of every key after it in that block.
    /// </summary>
    public void AddParamList()
    {
        //個別リレー出力+アラーム
        int no = 0;
        // The counter is pre-incremented, so the first key gets 1 and the last of this block,
        // I2T_ALARM, gets 117.
        paramList.Add("PHASE_A_TRIP", ++no);
        paramList.Add("PHASE_B_TRIP", ++no);
        paramList.Add("PHASE_C_TRIP", ++no);
        paramList.Add("PHASE_G_TRIP", ++no);
        paramList.Add("D87TRIP", ++no);
        paramList.Add("D87NHVTRIP", ++no);
        paramList.Add("D87NLVTRIP", ++no);
        paramList.Add("D87NTVTRIP", ++no);
        paramList.Add("D87ALARM", ++no);
        paramList.Add("D2HARMONICRESTRAINT", ++no);
        paramList.Add("D5HARMONICRESTRAINT", ++no);
        paramList.Add("D49_1TRIPALARM", ++no);
        paramList.Add("D49_2TRIPALARM", ++no);
        paramList.Add("D49_3TRIPALARM", ++no);
        paramList.Add("D49_4TRIPALARM", ++no);
        paramList.Add("D49_5TRIPALARM", ++no);
        paramList.Add("D49_6TRIPALARM", ++no);
        paramList.Add("D49_7TRIPALARM", ++no);
        paramList.Add("D49_8TRIPALARM", ++no);
        paramList.Add("D49_9TRIPALARM", ++no);
        paramList.Add("D49_10TRIPALARM", ++no);
        paramList.Add("D49_11TRIPALARM", ++no);
        paramList.Add("D49_12TRIPALARM", ++no);
        paramList.Add("TOEWS_E15MINALARM", ++no);
        paramList.Add("TOEWS_E30MINALARM", ++no);
        paramList.Add("TOEWS_TRIP", ++no);
        paramList.Add("D24INV_MAIN_TRIP", ++no);
        paramList.Add("D24INV_MAIN_ALARM", ++no);
        paramList.Add("D24DEF_1_MAIN_TRIP", ++no);
        paramList.Add("D24DEF_2_MAIN_TRIP", ++no);
        paramList.Add("D24INV_AUX_TRIP", ++no);
        paramList.Add("D24INV_AUX_ALARM", ++no);
        paramList.Add("D24DEF_1_AUX_TRIP", ++no);
        paramList.Add("D24DEF_2_AUX_TRIP", ++no);
        paramList.Add("D59N_MAIN_TRIP", ++no);
        paramList.Add("D59N_MAIN_ALARM", ++no);
        paramList.Add("D59N_AUX_TRIP", ++no);
        paramList.Add("D59N_AUX_ALARM", ++no);
        paramList.Add("D59G_1_TRIP", ++no);
        paramList.Add("D59G_2_TRIP", ++no);
        paramList.Add("D27_1_MAIN_TRIP", ++no);
        paramList.Add("D27_2_MAIN_TRIP", ++no);
        paramList.Add("D27_1_AUX_TRIP", ++no);
        paramList.Add("D27_2_AUX_TRIP", ++no);
        paramList.Add("D60_MAIN_ALARM", ++no);
        paramList.Add("D60_AUX_ALARM", ++no);
        paramList.Add("THDALARM", ++no);
        paramList.Add("SELFCHECKFAIL_ALARM", ++no);
        paramList.Add("TIME_SYCN_LOSS", ++no);
        paramList.Add("IEC61850_COMM_ALRM", ++no);
        paramList.Add("D81_MAIN_1_TRIP", ++no);
        paramList.Add("D81_MAIN_2_TRIP", ++no);
        paramList.Add("D81_MAIN_3_TRIP", ++no);
        paramList.Add("D81_MAIN_4_TRIP", ++no);
        paramList.Add("D81_AUX_1_TRIP", ++no);
        paramList.Add("D81_AUX_2_TRIP", ++no);
        paramList.Add("D81_AUX_3_TRIP", ++no);
        paramList.Add("D81_AUX_4_TRIP", ++no);
        paramList.Add("D50BFINPUT1_1_TRIP", ++no);
        paramList.Add("D50BFINPUT1_2_TRIP", ++no);
        paramList.Add("D50BFINPUT2_1_TRIP", ++no);
        paramList.Add("D50BFINPUT2_2_TRIP", ++no);
        paramList.Add("D50BFINPUT3_1_TRIP", ++no);
        paramList.Add("D50BFINPUT3_2_TRIP", ++no);
        paramList.Add("D50BFINPUT4_1_TRIP", ++no);
        paramList.Add("D50BFINPUT4_2_TRIP", ++no);
        paramList.Add("D50BFINPUT5_1_TRIP", ++no);
        paramList.Add("D50BFINPUT5_2_TRIP", ++no);
        paramList.Add("D50HVTRIP", ++no);
        paramList.Add("D51HVTRIP", ++no);
        paramList.Add("D51HVALARM", ++no);
        paramList.Add("D50LVTRIP", ++no);
        paramList.Add("D51LVTRIP", ++no);
        paramList.Add("D51LVALARM", ++no);
        paramList.Add("D50TVTRIP", ++no);
        paramList.Add("D51TVTRIP", ++no);
        paramList.Add("D51TVALARM", ++no);
        paramList.Add("D50NHVTRIP", ++no);
        paramList.Add("D51NHVTRIP", ++no);
        paramList.Add("D51NHVALARM", ++no);
        paramList.Add("D50NLVTRIP", ++no);
        paramList.Add("D51NLVTRIP", ++no);
        paramList.Add("D51NLVALARM", ++no);
        paramList.Add("D50NTVTRIP", ++no);
        paramList.Add("D51NTVTRIP", ++no);
        paramList.Add("D51NTVALARM", ++no);
        paramList.Add("D59_1_MAIN_TRIP", ++no);
        paramList.Add("D59_2_MAIN_TRIP", ++no);
        paramList.Add("D59_1_AUX_TRIP", ++no);
        paramList.Add("D59_2_AUX_TRIP", ++no);
        paramList.Add("D67_HV_TRIP", ++no);
        paramList.Add("D67_HV_ALARM", ++no);
        paramList.Add("D67_LV_TRIP", ++no);
        paramList.Add("D67_LV_ALARM", ++no);
        paramList.Add("D67NHV_TRIP", ++no);
        paramList.Add("D67NHV_ALARM", ++no);
        paramList.Add("D67NLV_TRIP", ++no);
        paramList.Add("D67NLV_ALARM", ++no);
        paramList.Add("AMBTEMPALARM", ++no);
        paramList.Add("TOPOILALARM", ++no);
        paramList.Add("D21P1_TRIP", ++no);
        paramList.Add("D21P2_TRIP", ++no);
        paramList.Add("D21P3_TRIP", ++no);
        paramList.Add("D21P1_ALARM", ++no);
        paramList.Add("D21P2_ALARM", ++no);
        paramList.Add("D21P3_ALARM", ++no);
        paramList.Add("D21N1_TRIP", ++no);
        paramList.Add("D21N2_TRIP", ++no);
        paramList.Add("D21N3_TRIP", ++no);
        paramList.Add("D21N1_ALARM", ++no);
        paramList.Add("D21N2_ALARM", ++no);
        paramList.Add("D21N3_ALARM", ++no);
        paramList.Add("D68_P_S_BLOCK_TRIP", ++no);
        paramList.Add("D68_OUTBLND_ALARM", ++no);
        paramList.Add("D68_INNBLND_ALARM", ++no);
        paramList.Add("LOAD_ENCROACH_BLK", ++no);
        paramList.Add("I2T_ALARM", ++no);

        //外部入力、最大24 LOCK120～
        no = 120;
        // INPUT1 is 121, and ParseKVP's limit of vEI.Count + 120 relies on this base; moving it
        // needs the same change there.
        paramList.Add("INPUT1", ++no);
        paramList.Add("INPUT2", ++no);
        paramList.Add("INPUT3", ++no);
        paramList.Add("INPUT4", ++no);
        paramList.Add("INPUT5", ++no);
        paramList.Add("INPUT6", ++no);
        paramList.Add("INPUT7", ++no);
        paramList.Add("INPUT8", ++no);
        paramList.Add("INPUT9", ++no);
        paramList.Add("INPUT10", ++no);
        paramList.Add("INPUT11", ++no);
        paramList.Add("INPUT12", ++no);
        paramList.Add("INPUT13", ++no);
        paramList.Add("INPUT14", ++no);
        paramList.Add("INPUT15", ++no);
        paramList.Add("INPUT16", ++no);
        paramList.Add("INPUT17", ++no);
        paramList.Add("INPUT18", ++no);
        paramList.Add("INPUT19", ++no);
        paramList.Add("INPUT20", ++no);
        paramList.Add("INPUT21", ++no);
        paramList.Add("INPUT22", ++no);
        paramList.Add("INPUT23", ++no);
        paramList.Add("INPUT24", ++no);

        //独自ロジック、最大24 LOCK150～
        no = 150;
        paramList.Add("PROLOGIC1", ++no);
        paramList.Add("PROLOGIC2", ++no);
        paramList.Add("PROLOGIC3", ++no);
        paramList.Add("PROLOGIC4", ++no);
        paramList.Add("PROLOGIC5", ++no);
        paramList.Add("PROLOGIC6", ++no);
        paramList.Add("PROLOGIC7", ++no);
        paramList.Add("PROLOGIC8", ++no);
        paramList.Add("PROLOGIC9", ++no);
        paramList.Add("PROLOGIC10", ++no);
        paramList.Add("PROLOGIC11", ++no);
        paramList.Add("PROLOGIC12", ++no);
        paramList.Add("PROLOGIC13", ++no);
        paramList.Add("PROLOGIC14", ++no);
        paramList.Add("PROLOGIC15", ++no);
        paramList.Add("PROLOGIC16", ++no);
        paramList.Add("PROLOGIC17", ++no);
        paramList.Add("PROLOGIC18", ++no);
        paramList.Add("PROLOGIC19", ++no);
        paramList.Add("PROLOGIC20", ++no);
        paramList.Add("PROLOGIC21", ++no);
        paramList.Add("PROLOGIC22", ++no);
        paramList.Add("PROLOGIC23", ++no);
        paramList.Add("PROLOGIC24", ++no);

        //仮想入力、最大30 LOCK180～
        no = 180;
        paramList.Add("VI1", ++no);
        paramList.Add("VI2", ++no);
        paramList.Add("VI3", ++no);
        paramList.Add("VI4", ++no);
        paramList.Add("VI5", ++no);
        paramList.Add("VI6", ++no);
        paramList.Add("VI7", ++no);
        paramList.Add("VI8", ++no);
        paramList.Add("VI9", ++no);
        paramList.Add("VI10", ++no);
        paramList.Add("VI11", ++no);
        paramList.Add("VI12", ++no);
        paramList.Add("VI13", ++no);
        paramList.Add("VI14", ++no);
        paramList.Add("VI15", ++no);
        paramList.Add("VI16", ++no);
        paramList.Add("VI17", ++no);
        paramList.Add("VI18", ++no);
        paramList.Add("VI19", ++no);
        paramList.Add("VI20", ++no);
        paramList.Add("VI21", ++no);
        paramList.Add("VI22", ++no);
        paramList.Add("VI23", ++no);
        paramList.Add("VI24", ++no);
        paramList.Add("VI25", ++no);
        paramList.Add("VI26", ++no);
        paramList.Add("VI27", ++no);
        paramList.Add("VI28", ++no);
        paramList.Add("VI29", ++no);
        paramList.Add("VI30", ++no);

        //外部入力周波数、最大12 LOCK210～
        no = 210;
        // VI30 ends at 210, so starting SPC from 210 gives SPC1 the number 211 with no overlap.
        paramList.Add("SPC1", ++no);
        paramList.Add("SPC2", ++no);
        paramList.Add("SPC3", ++no);
        paramList.Add("SPC4", ++no);
        paramList.Add("SPC5", ++no);
        paramList.Add("SPC6", ++no);
        paramList.Add("SPC7", ++no);
        paramList.Add("SPC8", ++no);
        paramList.Add("SPC9", ++no);
        paramList.Add("SPC10", ++no);
        paramList.Add("SPC11", ++no);
        paramList.Add("SPC12", ++no);
    }

    /// <summary>
    /// Adds no keys, so paramNoDisplayList filters nothing unless some other code fills it.
    /// </summary>
    public void ParamNoDisplayList()
    {
    }

    /// <summary>
    /// ParseKVP looks up each key once, without chaining, so a target here is used as the final key
    /// and must not itself need renaming.
    /// </summary>
    public void AlterParamList()
    {
        alterParamList.Add("D24INVTRIP", "D24INV_MAIN_TRIP");
        alterParamList.Add("D24INVALARM", "D24INV_MAIN_ALARM");
        alterParamList.Add("D24DEFTRIP", "D24DEF_1_MAIN_TRIP");
        alterParamList.Add("D24DEF_2_TRIP", "D24DEF_2_MAIN_TRIP");
        alterParamList.Add("D59NTRIP", "D59N_MAIN_TRIP");
        alterParamList.Add("D59NALARM", "D59N_MAIN_ALARM");
        alterParamList.Add("D27_1_TRIP", "D27_1_MAIN_TRIP");
        alterParamList.Add("D27_2_TRIP", "D27_2_MAIN_TRIP");
        alterParamList.Add("D60ALARM", "D60_MAIN_ALARM");
        alterParamList.Add("AUXALARM", "SELFCHECKFAIL_ALARM");
        alterParamList.Add("IRIGB_NOT_FUNCTIONAL", "TIME_SYCN_LOSS");
        alterParamList.Add("D81_1_TRIP", "D81_MAIN_1_TRIP");
        alterParamList.Add("D81_2_TRIP", "D81_MAIN_2_TRIP");
        alterParamList.Add("D81_3_TRIP", "D81_MAIN_3_TRIP");
        alterParamList.Add("D81_4_TRIP", "D81_MAIN_4_TRIP");
        alterParamList.Add("D59_1_TRIP", "D59_1_MAIN_TRIP");
        alterParamList.Add("D59_2_TRIP", "D59_2_MAIN_TRIP");
        alterParamList.Add("D67TRIP", "D67_HV_TRIP");
        alterParamList.Add("D67ALARM", "D67_HV_ALARM");
        alterParamList.Add("D67NTRIP", "D67NHV_TRIP");
        alterParamList.Add("D67NALARM", "D67NHV_ALARM");
    }
}
