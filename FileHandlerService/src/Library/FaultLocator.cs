/*
 * Rewrites fault-locator setting lines into readable form before the base parser records them, and
 * writes any held detectors as child elements when formatting XML. TRIG_INDEX values are decoded
 * from a packed trigger number into an input name plus a trigger kind. Other …INDEX values select
 * an analog input directly, and R… or X… values gain an ohms unit. TRIG_INVERT and …SEC_TO_PRI
 * lines are read but not passed on to the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FileHandlerService.Library
{
  public class FaultLocator : SettingObject
  {
    /// <summary>
    /// Detectors keyed by name; FormatXml writes each one as a Detector child element.
    /// </summary>
    private Dictionary<string, Detector> vDetector = new Dictionary<string, Detector>();

    public FaultLocator(string name)
          : base("")
    {
      // The name doubles as the index value, and the base gets an empty string.
      sName = name;
      sIndex = name;
    }

    public override void ParseKVP(string kvp)
    { 
      string[] words = kvp.Split('=');
      string skey = words[0].Trim();
      string sval = words.Count() > 1 ? words[1].Trim() : "";

      // TRIG_INDEX also ends with INDEX, so it must be tested before the generic INDEX branch. A
      // non-numeric value is stored as Invalid and flags the object.
      if (skey.StartsWith("TRIG_INDEX"))
      {
        long index = 0;
        if (long.TryParse(sval, out index))
        {
          int anIndex = int.Parse(sval);
          sval = GetInputIndex(skey, anIndex);
          Invalid = false;
        }
        else
        {
          sval = "Invalid";
          Invalid = true;
        }
        kvp = skey + "=" + sval;
      }
      else if (skey.EndsWith("INDEX"))
      {
        long index = 0;
        if (long.TryParse(sval, out index))
        {
          int anIndex = int.Parse(sval);

          // Other INDEX keys select an analog input by position. An out-of-range number gives NULL
          // but still counts as valid; for example, K_INDEX=99 with four inputs becomes
          // K_INDEX=NULL.
          if (0 <= anIndex && anIndex < Device.vAnalogInputs.Count)
          {
            sval = Device.vAnalogInputs[anIndex].Name();
          }
          else
          {
            sval = "NULL";
          }
          Invalid = false;
        }
        else
        {
          sval = "Invalid";
          Invalid = true;
        }
        kvp = skey + "=" + sval;
      }
      else if (skey.StartsWith("R") || skey.StartsWith("X"))
      {
        // Reached only by keys not ending in INDEX, so X_INDEX is treated as an index and not as
        // an impedance value. Example: R1=0.5 becomes R1=0.5 ohms.
        kvp = skey + "=" + sval + " ohms";
        Invalid = false;
      }

      // Lines with these keys may be rewritten above, but they are never handed to the base.
      if (!skey.StartsWith("TRIG_INVERT") && !skey.EndsWith("SEC_TO_PRI"))
      {
        base.ParseKVP(kvp);
      }
    }

    public override void FormatXml(XmlElement e)
    {
      base.FormatXml(e);

      XmlDocument doc = e.OwnerDocument;

      // Detectors are emitted after the base content, in the dictionary's enumeration order.
      foreach (string s in vDetector.Keys)
      {
        Detector det = vDetector[s];
        XmlElement det0 = doc.CreateElement("Detector");
        det.FormatXml(det0);
        e.AppendChild(det0);
      }
    }

    /// <summary>
    /// Decodes a packed trigger number: ind / 32 picks the trigger kind and collection, and ind %
    /// 32 picks the item. Analog inputs use paired blocks, with the odd block shifted by 32 to
    /// reach inputs 32–63. For example, 70 gives block 2 and item 6 (input 6 [LoLev]), and 40 gives
    /// block 1 and input 40 [HiLev]. Blocks above 40 give an empty string, and negative numbers
    /// give NULL. Items are not range-checked here, so a number beyond a collection's size is left
    /// to that collection's indexer.
    /// </summary>
    private string GetInputIndex(string node, int ind)
    {
      string name = "";
      if (ind >= 0)
      {
        int item = Convert.ToInt32(ind / 32);
        int ind2 = ind % 32;

        switch (item)
        {
          case 0:
            name = Device.vAnalogInputs[ind2].Name() + " [HiLev]";
            break;
          case 1:
            ind2 += 32;
            name = Device.vAnalogInputs[ind2].Name() + " [HiLev]";
            break;
          case 2:
            name = Device.vAnalogInputs[ind2].Name() + " [LoLev]";
            break;
          case 3:
            ind2 += 32;
            name = Device.vAnalogInputs[ind2].Name() + " [LoLev]";
            break;
          case 4:
            name = Device.vAnalogInputs[ind2].Name() + " [+ROC]";
            break;
          case 5:
            ind2 += 32;
            name = Device.vAnalogInputs[ind2].Name() + " [+ROC]";
            break;
          case 6:
            name = Device.vAnalogInputs[ind2].Name() + " [-ROC]";
            break;
          case 7:
            ind2 += 32;
            name = Device.vAnalogInputs[ind2].Name() + " [-ROC]";
            break;
          case 8:
            name = Device.vAnalogInputs[ind2].Name() + " [THD]";
            break;
          case 9:
            ind2 += 32;
            name = Device.vAnalogInputs[ind2].Name() + " [THD]";
            break;
          case 10:
            name = Device.vAnalogInputs[ind2].Name() + " [Harm]";
            break;
          case 11:
            ind2 += 32;
            name = Device.vAnalogInputs[ind2].Name() + " [Harm]";
            break;
          case 12:
            name = Device.vSummations[ind2].Name() + " [HiLev]";
            break;
          case 13:
            name = Device.vSummations[ind2].Name() + " [LoLev]";
            break;
          case 14:
            name = Device.vSummations[ind2].Name() + " [+ROC]";
            break;
          case 15:
            name = Device.vSummations[ind2].Name() + " [-ROC]";
            break;
          case 16:
            name = Device.vSequence[ind2].Name() + " [1HiLev]";
            break;
          case 17:
            name = Device.vSequence[ind2].Name() + " [1LoLev]";
            break;
          case 18:
            name = Device.vSequence[ind2].Name() + " [1+ROC]";
            break;
          case 19:
            name = Device.vSequence[ind2].Name() + " [1-ROC]";
            break;
          case 20:
            name = Device.vSequence[ind2].Name() + " [2HiLev]";
            break;
          case 21:
            name = Device.vSequence[ind2].Name() + " [0HiLev]";
            break;
          case 22:
            name = Device.vWatts[ind2].Name() + " [HiLev]";
            break;
          case 23:
            name = Device.vWatts[ind2].Name() + " [LoLev]";
            break;
          case 24:
            name = Device.vWatts[ind2].Name() + " [+ROC]";
            break;
          case 25:
            name = Device.vWatts[ind2].Name() + " [-ROC]";
            break;
          case 26:
            name = Device.vWatts[ind2].Name() + " [HiLev]";
            break;
          case 27:
            name = Device.vWatts[ind2].Name() + " [LoLev]";
            break;
          case 28:
            name = Device.vWatts[ind2].Name() + " [+ROC]";
            break;
          case 29:
            name = Device.vWatts[ind2].Name() + " [-ROC]";
            break;
          case 30:
            name = Device.vWatts[ind2].Name() + " [HiLev]";
            break;
          case 31:
            name = Device.vWatts[ind2].Name() + " [LoLev]";
            break;
          case 32:
            name = Device.vWatts[ind2].Name() + " [+ROC]";
            break;
          case 33:
            name = Device.vWatts[ind2].Name() + " [-ROC]";
            break;
          case 34:
            // Frequency names lacking "Freq" get a "Frequency " prefix before the trigger-kind
            // suffix.
            name = (Device.vFrequency[ind2].Name().Contains("Freq") ? Device.vFrequency[ind2].Name() : "Frequency " + Device.vFrequency[ind2].Name()) + " [HiLev]";
            break;
          case 35:
            name = (Device.vFrequency[ind2].Name().Contains("Freq") ? Device.vFrequency[ind2].Name() : "Frequency " + Device.vFrequency[ind2].Name()) + " [LoLev]";
            break;
          case 36:
            name = (Device.vFrequency[ind2].Name().Contains("Freq") ? Device.vFrequency[ind2].Name() : "Frequency " + Device.vFrequency[ind2].Name()) + " [+ROC]";
            break;
          case 37:
            name = (Device.vFrequency[ind2].Name().Contains("Freq") ? Device.vFrequency[ind2].Name() : "Frequency " + Device.vFrequency[ind2].Name()) + " [-ROC]";
            break;
          case 38:
            // EI and logic blocks add no trigger-kind suffix, and the second EI block covers items
            // 32–63.
            name = Device.vEI[ind2].Name();
            break;
          case 39:
            ind2 += 32;
            name = Device.vEI[ind2].Name();
            break;
          case 40:
            name = Device.vLogic[ind2].Name();
            break;
        }
      }
      else
      {
        name = "NULL";
      }
      return name;
    }

  }
}
