/*
 * Collects DNP point-map settings from key=value lines into three keyed sets of DNPMap objects and
 * writes them back out as XML. ParseKVP routes each key by its prefix: BI_MAP, BO_MAP and AI_MAP
 * keys each go to their own dictionary, and every other key goes to the base SettingObject parser.
 * Each map keeps its value as a list of 0/1 flags. FormatXml emits the base output first, then one
 * child element per stored map, grouped BI, then BO, then AI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
public class DNPClass:SettingObject
{
    /// <summary>
    /// Keyed by the full setting name, so BI_MAP1 and BI_MAP2 become separate maps; the BO and AI
    /// dictionaries below follow the same rule.
    /// </summary>
    private Dictionary<string,DNPMap> vBIDetector = new Dictionary<string, DNPMap>();
    private Dictionary<string,DNPMap> vBODetector = new Dictionary<string, DNPMap>();
    private Dictionary<string,DNPMap> vAIDetector = new Dictionary<string, DNPMap>();

    /// <summary>
    /// Passes an empty name to the base constructor, then sets Data.Name to the given name.
    /// </summary>
    public DNPClass(string name)
    :base("")
    {
      Data.Name = name;
    }
    public override void ParseKVP(string kvp, int seq=1)
    {
      var arrKVP = kvp.Split('=');
      var strName = arrKVP[0].Trim();
      var strValue = arrKVP.Length > 1?arrKVP[1].Trim():"";
      // Prefixes are tested in the order BI, BO, AI, and StartsWith is case-sensitive, so a
      // lowercase key falls through to the base parser.
      if (strName.StartsWith("BI_MAP"))
      {
        // A repeated key reuses the existing map, so a later line overwrites the flags set by an
        // earlier one.
        if (!vBIDetector.ContainsKey(strName))
        {
          vBIDetector.Add(strName, new DNPMap(strName));
        }
        var dp = vBIDetector[strName];
        if (dp!=null)
        {
            long ln;
            if (long.TryParse(strValue,out ln))
            {
                // The converted text is reversed and each character becomes 1 for '1' and 0
                // otherwise; if the conversion writes the most significant digit first, index 0 is
                // bit 0, so 5 yields 1,0,1,0,...
                var bsFlags = CommonLib.ConvertDecimalToBinary(System.Convert.ToInt64(strValue),32).Reverse().Select(c=>c=='1'?1:0).ToList();
                dp.bsFlags = bsFlags;
            }
            else
            {
              // TryParse leaves ln at 0 when parsing fails, so these flags are built from 0 and
              // the map is marked with flagInvaild.
              var bsFlags = CommonLib.ConvertDecimalToBinary(ln,32).Reverse().Select(c=>c=='1'?1:0).ToList();
                dp.bsFlags = bsFlags;
                dp.flagInvaild = true;
            }
        }
      }
      else if (strName.StartsWith("BO_MAP"))
      {
        if (!vBODetector.ContainsKey(strName))
        {
          vBODetector.Add(strName, new DNPMap(strName));
        }
        var dp = vBODetector[strName];
        if (dp!=null)
        {
            long ln;
            if (long.TryParse(strValue,out ln))
            {
                var bsFlags = CommonLib.ConvertDecimalToBinary(ln,32).Reverse().Select(c=>c=='1'?1:0).ToList();
                dp.bsFlags = bsFlags;
            }
            else
            {
              var bsFlags = CommonLib.ConvertDecimalToBinary(ln,32).Reverse().Select(c=>c=='1'?1:0).ToList();
                dp.bsFlags = bsFlags;
                dp.flagInvaild = true;
            }
        }
      }
       else if (strName.StartsWith("AI_MAP"))
      {
        if (!vAIDetector.ContainsKey(strName))
        {
          vAIDetector.Add(strName, new DNPMap(strName));
        }
        var dp = vAIDetector[strName];
        if (dp!=null)
        {
            long ln;
            if (long.TryParse(strValue,out ln))
            {
                var bsFlags = CommonLib.ConvertDecimalToBinary(ln,32).Reverse().Select(c=>c=='1'?1:0).ToList();
                dp.bsFlags = bsFlags;
            }
            else
            {
              var bsFlags = CommonLib.ConvertDecimalToBinary(ln,32).Reverse().Select(c=>c=='1'?1:0).ToList();
                dp.bsFlags = bsFlags;
                dp.flagInvaild = true;
            }
        }
      }
      else
      {
        // Unrecognised keys reach the base parser without a sequence argument, so they use its
        // default of 1.
        base.ParseKVP(kvp);
      }
    }

    public override void FormatXml(XmlElement e)
    {
      base.FormatXml(e);
      var o = this;
      var doc = e.OwnerDocument;
      // Within each group, dictionary enumeration order decides the order of the emitted elements.
      foreach (var k in o.vBIDetector.Keys)
      {
        var Id=o.vBIDetector[k];
        var o1 = doc.CreateElement("BIDetector");
        Id.FormatXml(o1);
        e.AppendChild(o1);
      }
      foreach (var k in o.vBODetector.Keys)
      {
        var Id=o.vBODetector[k];
        var o1 = doc.CreateElement("BODetector");
        Id.FormatXml(o1);
        e.AppendChild(o1);
      }
      foreach (var k in o.vAIDetector.Keys)
      {
        var Id=o.vAIDetector[k];
        var o1 = doc.CreateElement("AIDetector");
        Id.FormatXml(o1);
        e.AppendChild(o1);
      }
    }
}
}
