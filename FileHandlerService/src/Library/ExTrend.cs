/*
 * Translates raw trend-setting key/value lines into readable entries. Input-index keys (IX…)
 * become Channel_N keys whose value is a derived measurement name. OP… keys add a processing mode
 * to a channel that is already stored, and INTERVAL and ALMCONTACT keys are renamed and reworded.
 * Channel names come from a flat list built once per instance from the Device collections in a
 * fixed order (five slots per analog input, two per summation, six per sequence, and so on), so a
 * numeric index selects one slot. GetInputIndex reads that cached list, while GetInputIndexOld
 * works names out by range arithmetic over the collection counts. Keys not starting with OP are
 * handed to the base parser after rewriting.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace FileHandlerService.Library
{
  public class ExTrend : SettingObject
  {
    /// <summary>
    /// Flat cache of derived channel names, indexed by the IX values. CreateDataList fills it on
    /// first use, and it is reused while it holds any entry, so it reflects the Device collections
    /// as they were at that moment.
    /// </summary>
    List<ISettingObject> dataList = new List<ISettingObject>();
    /// <summary>
    /// The base receives an empty string, and the name is stored in sName directly afterwards.
    /// </summary>
    public ExTrend(string name) : base("")
    {
      sName = name;
    }

    /// <summary>
    /// Splits on '=' and trims both sides, and a line without '=' gets an empty value. Only the
    /// first two pieces are read, so any text after a second '=' is ignored.
    /// </summary>
    public override void ParseKVP(string kvp)
    {
      string[] words = kvp.Split('=');
      string skey = words[0].Trim();
      string sval = words.Count() > 1 ? words[1].Trim() : "";

      // Numeric IX values are resolved to a channel name. For example, IX2=7 becomes
      // Channel_2=<name of slot 7>, which is the THD entry of the second analog input, since
      // analog inputs lead the list. Non-numeric values are rewritten to Invalid and flag the
      // object.
      if (skey.StartsWith("IX"))
      {
        long index = 0;
        if(long.TryParse(sval, out index))
        {
          int anIndex = int.Parse(sval);
          string sName = GetInputIndex(anIndex);
          skey = skey.Replace("IX", "Channel_");
          kvp = skey + "=" + sName;
          Invalid = false;
        }
        else
        {
          kvp = skey + "=" + "Invalid";
          Invalid = true;
        }
      }

      // This chain tests skey as it stands after the block above. A numeric IX key has already
      // been renamed to Channel_…, so it falls through to the later branches, while a non-numeric
      // one repeats the Invalid rewrite.
      if (skey.StartsWith("IX"))
      {
        long index = 0;
        if (long.TryParse(sval, out index))
        {
          int anIndex = int.Parse(sval);
          string sName = GetInputIndex(anIndex);
          skey = skey.Replace("IX", "Channel_");
          kvp = skey + "=" + sName;
          Invalid = false;
        }
        else
        {
          kvp = skey + "=" + "Invalid";
          Invalid = true;
        }
      }
      else if(skey.StartsWith("INTERVAL"))
      {
        // Example: INTERVAL=10 becomes SCAN_INTERVAL=10 Seconds. Any key beginning with INTERVAL
        // is collapsed onto the same SCAN_INTERVAL key.
        skey = "SCAN_INTERVAL";
        sval += " Seconds";
        kvp = skey + "=" + sval;
        Invalid = false;
      }
      else if (skey.StartsWith("ALMCONTACT"))
      {
        skey = skey.Replace("ALMCONTACT", "ALARM_CONTACT");
        // The value is used as a key into Device.saAlam.Property. A match is replaced by that
        // entry's text, otherwise the raw value is kept.
        string skeyAlamCont = Device.saAlam.Property.ContainsKey(sval) ? Device.saAlam.Property[sval].ToString() : sval;

        kvp = skey + "=" + skeyAlamCont;
        Invalid = false;
      }

      // OP entries never reach the base parser; they only decorate the Channel_N entry with the
      // same number. That entry must already be in cProperties with a non-empty value other than
      // NULL, so the matching IX line has to be parsed first. Example: OP3=2 turns Channel_3=X
      // into Channel_3=X (Avg). With no such entry, or with a non-numeric value, the line is
      // dropped.
      if (skey.StartsWith("OP"))
      {
        string opt = "";
        long outputOption = 0;
        if (long.TryParse(sval, out outputOption))
        {
          // The channel number is the key text after the two-letter OP prefix, for example 3 from
          // OP3, and it must parse as an integer.
          int anIndex = int.Parse(skey.Substring(2));
          switch (int.Parse(sval))
          {
            case 0:
              opt = "Damped";
              break;
            case 1:
              opt = "UnDamped";
              break;
            case 2:
              opt = "Avg";
              break;
            case 3:
              opt = "Min";
              break;
            case 4:
              opt = "Max";
              break;
            // Values outside 0–4 leave opt empty, so the added suffix is " ()".
            default:
              break;
          }

          string channel = $"Channel_{anIndex}";

          if(cProperties.ContainsKey(channel) && !string.IsNullOrEmpty(cProperties[channel]) && cProperties[channel] != "NULL")
          {
            cProperties[channel] = cProperties[channel]+ " (" + opt + ")";
            return;
          }
        }
      }
      else
      {
        // Every key not starting with OP reaches the base here, carrying the kvp as rewritten by
        // the branches above.
        base.ParseKVP(kvp);
      }
    }

    public override void FormatXml(System.Xml.XmlElement e)
    {
      base.FormatXml(e);
    }

    /// <summary>
    /// Maps a flat index to a name by walking ranges sized from the Device collection counts. The
    /// layout is 5 slots per analog input (Mag, Ang, THD, Har, Dc), 2 per summation, 6 per
    /// sequence, 3 per watts item, and 1 each for frequency, EI and logic. Then come 8 output slots
    /// with no branch of their own, 2 per impedance, and 1 each for PF and VI. Example: with 2
    /// analog inputs and 1 summation, index 11 minus 10 gives item 0, remainder 1, which is that
    /// summation's Ang name. Negative input yields NULL, and an index in no branch yields an empty
    /// string.
    /// </summary>
    private string GetInputIndexOld(int ind)
    {
      string name = "";
      try
      {
        int vAnalogInputsCount = Device.vAnalogInputs.Count * 5;
        int vSummationsCount = (Device.vSummations.Count * 2);
        int vSequenceCount = (Device.vSequence.Count * 6);
        int vWattsCount = (Device.vWatts.Count * 3);
        int vFrequencyCount = Device.vFrequency.Count;
        int vEICount = Device.vEI.Count;
        int vLogicCount = Device.vLogic.Count;
        int vOutputCount = 8;
        int vImpedanceCount = (Device.vImpedance.Count * 2);
        int vPFCount = Device.vPF.Count;
        int vVICount = Device.vVI.Count;

        int ind2 = 0;
        int item = 0;

        if (ind >= 0)
        {
          if (ind < vAnalogInputsCount)              // Analog InputsCount  Levels Mag,Ang,THD,Har,Dcx
          {
            // item picks the analog input and ind2 the measurement within its five slots. For
            // example, ind 12 gives item 2 and ind2 2 (THD).
            item = Convert.ToInt32(ind / 5);
            ind2 = ind - item * 5;

            string[] words2 = Device.vAnalogInputs[item].Name().Split(':');
            switch (ind2)
            {
              case 0:
                // A three-part name A:B:C becomes A:BMag:C, and a two-part name A:B becomes
                // A:BMag. A one-part name fails on words2[1]; the catch below handles it, and the
                // result stays empty.
                name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Mag:{words2[2]}" : words2[0] + ":" + words2[1] + "Mag";
                break;
              case 1:
                name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Ang:{words2[2]}" : words2[0] + ":" + words2[1] + "Ang";
                break;
              case 2:
                name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}THD:{words2[2]}" : words2[0] + ":" + words2[1] + "THD";
                break;
              case 3:
                name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Har:{words2[2]}" : words2[0] + ":" + words2[1] + "Har";
                break;
              case 4:
                name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Dc:{words2[2]}" : words2[0] + ":" + words2[1] + "Dc";
                break;
            }
          }
          else if (ind >= vAnalogInputsCount && ind < (vAnalogInputsCount + vSummationsCount))   // Summation Mag,Ang
          {
            ind -= vAnalogInputsCount;
            item = Convert.ToInt32(ind / 2);
            ind2 = ind - item * 2;

            string[] words2 = Device.vSummations[item].Name().Split(':');
            switch (ind2)
            {
              case 0:
                // Summation and sequence branches read words2[2] unconditionally, so a name with
                // fewer than three parts ends in the catch with an empty result.
                name = $"{words2[0]}:{words2[1]}Mag:{words2[2]}";
                break;
              case 1:
                name = $"{words2[0]}:{words2[1]}Ang:{words2[2]}";
                break;
            }
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount)
          {
            ind -= (vAnalogInputsCount + vSummationsCount);
            item = Convert.ToInt32(ind / 6);
            ind2 = ind - item * 6;

            string[] words2 = Device.vSequence[item].Name().Split(':');
            switch (ind2)
            {
              case 0:
                // Slot order within a sequence item is 1Mag, 1Ang, 2Mag, 2Ang, 0Mag, 0Ang.
                name = $"{words2[0]}:{words2[1]}1Mag:{words2[2]}";
                break;
              case 1:
                name = $"{words2[0]}:{words2[1]}1Ang:{words2[2]}";
                break;
              case 2:
                name = $"{words2[0]}:{words2[1]}2Mag:{words2[2]}";
                break;
              case 3:
                name = $"{words2[0]}:{words2[1]}2Ang:{words2[2]}";
                break;
              case 4:
                name = $"{words2[0]}:{words2[1]}0Mag:{words2[2]}";
                break;
              case 5:
                name = $"{words2[0]}:{words2[1]}0Ang:{words2[2]}";
                break;
            }
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount)   // Watts
          {
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount);
            item = Convert.ToInt32(ind / 3);
            ind2 = ind - item * 3;

            string[] words2 = Device.vWatts[item].Name().Split(':');
            switch (ind2)
            {
              case 0:
                name = words2[0] + ":Watts:" + words2[1];
                break;
              case 1:
                name = words2[0] + ":Vars:" + words2[1];
                break;
              case 2:
                name = words2[0] + ":VA:" + words2[1];
                break;
            }
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount)   // Frequency
          {
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount);

            // Frequency, EI, logic, PF and VI items take one slot each, so the remaining offset is
            // itself the collection index.
            string[] words2 = Device.vFrequency[ind].Name().Split(':');
            if (words2.Count() > 1)
            {
              name = words2[0] + ":Freq:" + words2[1];
            }
            else
            {
              // A frequency name without ':' is prefixed with "Frequency " instead of being split.
              name = "Frequency " + Device.vFrequency[ind].Name();
            }
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount)   // Energy
          {
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount);

            string[] words2 = Device.vEI[ind].Name().Split(':');
            name = words2[0] + ":EI:" + words2[1];
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount)   // Logic values
          {
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount);

            string[] words2 = Device.vLogic[ind].Name().Split(':');
            name = words2[0] + ":Logic:" + words2[1];
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount) // Impedance zMag,zAng
          {
            // This offset also steps over the 8 output slots that sit between logic and impedance.
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount);
            item = Convert.ToInt32(ind / 2);
            ind2 = ind - item * 2;

            string[] words2 = Device.vImpedance[item].Name().Split(':');
            switch (ind2)
            {
              case 0:
                name = words2[0] + ":ZMag:" + words2[1];
                break;
              case 1:
                name = words2[0] + ":ZAng:" + words2[1];
                break;
            }
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount + vPFCount)   // Power Factor
          {
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount);

            string[] words2 = Device.vPF[ind].Name().Split(':');
            name = words2[0] + ":PF:" + words2[1];
          }
          else if (ind >= vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount + vPFCount && ind < vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount + vPFCount + vVICount)
          {
            ind -= (vAnalogInputsCount + vSummationsCount + vSequenceCount + vWattsCount + vFrequencyCount + vEICount + vLogicCount + vOutputCount + vImpedanceCount + vPFCount);

            string[] words2 = Device.vVI[ind].Name().Split(':');
            name = words2[0] + ":VI:" + words2[1];
          }

        }
        else
        {
          name = "NULL";
        }
      }
      catch (Exception ex)
      {
        // Errors are written to the console, and the name built so far (possibly empty) is
        // returned.
        Console.Write("{0} {1} {2}", ex.Message, ex.InnerException, ex.StackTrace);
      }
      return name;
    }

    /// <summary>
    /// Builds the name list once, appending entries in the group order and per-item slot order
    /// shown in GetInputIndexOld, so a list position equals an IX number. Outputs contribute one
    /// entry per Device.vOutput item. Each entry is a new SettingObject holding only the derived
    /// name.
    /// </summary>
    private List<ISettingObject> CreateDataList()
    {
      try
      {
        // A non-empty list is returned as it is. If an exception stops construction partway, the
        // entries added so far stay in place and later calls reuse them.
        if (dataList.Count == 0)
        {
          string name = "";

          foreach (ISettingObject so in Device.vAnalogInputs)
          {
            string[] words2 = so.Name().Split(':');
            // Names degrade by part count: A:B:C becomes A:BMag:C, A:B becomes A:BMag, and A
            // becomes A:Mag. The other suffixes follow the same pattern.
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Mag:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "Mag" : words2[0] + ":Mag";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Ang:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "Ang" : words2[0] + ":Ang";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}THD:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "THD" : words2[0] + ":THD";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Har:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "Har" : words2[0] + ":Har";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Dc:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "Dc" : words2[0] + ":Dc";
            dataList.Add(new SettingObject(name));
          }

          foreach (ISettingObject so in Device.vSummations)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Mag:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "Mag" : words2[0] + ":Mag";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}Ang:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "Ang" : words2[0] + ":Ang";
            dataList.Add(new SettingObject(name));
          }

          foreach (ISettingObject so in Device.vSequence)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}1Mag:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "1Mag" : words2[0] + ":1Mag";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}1Ang:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "1Ang" : words2[0] + ":1Ang";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}2Mag:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "2Mag" : words2[0] + ":2Mag";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}2Ang:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "2Ang" : words2[0] + ":2Ang";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}0Mag:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "0Mag" : words2[0] + ":0Mag";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 2 ? $"{words2[0]}:{words2[1]}0Ang:{words2[2]}" : words2.Count() > 1 ? words2[0] + ":" + words2[1] + "0Ang" : words2[0] + ":0Ang";
            dataList.Add(new SettingObject(name));
          }

          foreach (ISettingObject so in Device.vWatts)
          {
            string[] words2 = so.Name().Split(':');
            // Names with two or more parts keep only the first two around the inserted label, for
            // example A:B becomes A:Watts:B, while a single part gives A:Watts.
            name = words2.Count() > 1 ? words2[0] + ":Watts:" + words2[1] : words2[0] + ":Watts";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 1 ? words2[0] + ":Vars:" + words2[1] : words2[0] + ":Vars";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 1 ? words2[0] + ":VA:" + words2[1] : words2[0] + ":VA";
            dataList.Add(new SettingObject(name));
          }

          foreach (ISettingObject so in Device.vFrequency)
          {
            string[] words2 = so.Name().Split(':');
            // Single-part frequency names become "Frequency <name>" instead of taking a suffix.
            name = words2.Count() > 1 ? words2[0] + ":Freq:" + words2[1] : "Frequency " + so.Name();
            dataList.Add(new SettingObject(name));
          }

          foreach (ISettingObject so in Device.vEI)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 1 ? words2[0] + ":EI:" + words2[1] : words2[0] + ":EI";
            dataList.Add(new SettingObject(name));
          }

          foreach (ISettingObject so in Device.vLogic)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 1 ? words2[0] + ":Logic:" + words2[1] : words2[0] + ":Logic";
            dataList.Add(new SettingObject(name));
          }
          foreach (ISettingObject so in Device.vOutput)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 1 ? words2[0] + ":Output:" + words2[1] : words2[0] + ":Output";
            dataList.Add(new SettingObject(name));
          }
          foreach (ISettingObject so in Device.vImpedance)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 1 ? words2[0] + ":ZMag:" + words2[1] : words2[0] + ":ZMag";
            dataList.Add(new SettingObject(name));
            name = words2.Count() > 1 ? words2[0] + ":ZAng:" + words2[1] : words2[0] + ":ZAng";
            dataList.Add(new SettingObject(name));
          }
          foreach (ISettingObject so in Device.vPF)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 1 ? words2[0] + ":PF:" + words2[1] : words2[0] + ":PF";
            dataList.Add(new SettingObject(name));
          }
          foreach (ISettingObject so in Device.vVI)
          {
            string[] words2 = so.Name().Split(':');
            name = words2.Count() > 1 ? words2[0] + ":VI:" + words2[1] : words2[0] + ":VI";
            dataList.Add(new SettingObject(name));
          }
        }
      }
      catch (Exception ex)
      {
        Console.Write("{0} {1} {2}", ex.Message, ex.InnerException, ex.StackTrace);
      }
      return dataList;
    }

    /// <summary>
    /// Returns the cached name at position ind, building the list first if needed. Negative or
    /// too-large indexes, and any exception, leave the NULL default. Example: with one analog input
    /// and one summation, index 6 is the summation's Ang entry.
    /// </summary>
    private string GetInputIndex(int ind)
    {
      string name = "NULL";
      try
      {
        dataList = CreateDataList();

        if (ind >= 0 && ind < dataList.Count)
        { 
          name = dataList[ind].Name();
        }
      }
      catch (Exception ex)
      {
        Console.Write("{0} {1} {2}", ex.Message, ex.InnerException, ex.StackTrace);
      }
      return name;
    }

  }
}
