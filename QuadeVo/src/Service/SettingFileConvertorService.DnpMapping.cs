/*
 * Builds parameter lists for inputs, detectors, DNP point maps and DNP class maps from XML nodes,
 * and marks class-map entries inactive when the matching point-map entry is inactive. Each Update
 * method walks the child elements of the node it is given and appends ParamData entries to the
 * SettingData it receives, so entries follow document order within each section. Point-map entries
 * are named "<section>:<Key>". Class-map entries are named "<section>:<Name>" and keep the Key
 * separately. InActiveClassDataAsPerDNPMap rebuilds "<section>:<Key>" from each class entry to
 * find its point entry, so it only finds matches once both maps have been filled, and it edits the
 * matching ParamData values in place.
 */
using QuadeVo.Library;
using QuadeVo.Interface;
using QuadeVo.Models;
using QuadeVo.ExtensionMethods;
using System.Xml.Linq;
using System.Text.Json;
using System.Xml;
using System.Text.RegularExpressions;

namespace QuadeVo.Service;

public partial class SettingFileConvertorService : ISettingFileConvertorService
{
    /// <summary>
    /// This will in-active all the classes data as per DNP Map Point settings
    /// </summary>
    /// <param name="groupList">List of groups consistes of group and setting data</param>
    /// <param name="groupData">Group Data</param>
    private static void InActiveClassDataAsPerDNPMap(List<GroupData> groupList,GroupData groupData)
    {
        // Selects every parameter, from any group named "DNP Point Map", whose value contains
        // "(InActive)". AddDNPMap wraps the raw Value in parentheses, so a raw Value of "InActive"
        // qualifies.
        var dNPMapvals = groupList.Where(x => x.Name == "DNP Point Map").SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Value.Contains("(InActive)")).ToList();

        foreach (var eachVal in dNPMapvals)
        {
            // A class entry's section is the text before its first ':', joined with its Key.
            // Example: a class entry named "Binary Inputs:Trip" with Key "12" matches the point
            // entry "Binary Inputs:12". One point entry can match several class entries, and each
            // of them is updated.
            var ClassdataList = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Split(":")[0] +":"+ p.Key == eachVal.Name).ToList();
            if (ClassdataList != null)
            {
                foreach (var eachClassVal in ClassdataList)
                {
                    // Class values are built as "caption|Class X:value", so a value of "Active"
                    // ends in ":Active" and becomes ":InActive". Entries without a caption have an
                    // empty value and stay unchanged.
                    eachClassVal.Value = eachClassVal.Value.Replace(":Active", ":InActive");
                }
            }
        }
    }

    /// <summary>
    /// This will update the input related details Wrt .bellevo Device
    /// </summary>
    /// <param name="node2">Xml Node</param>
    /// <param name="settingData">settingData</param>
    private static void UpdateInputData(XmlNode node2, SettingData settingData)
    {
        // Only direct Input children of node2 are read, and each attribute other than Channel
        // becomes one entry.
        foreach (XmlNode childNode in node2.SelectNodes("Input"))
        {
            foreach (XmlAttribute attribute in childNode.Attributes)
            {
                if (attribute.Name != "Channel")
                {
                    ParamData paramData = new();
                    // Example: <Input Channel="3" Gain="2"/> yields "Input Channel 3 Gain" with
                    // value "2". Without a Channel attribute the name becomes "Input  Gain", with
                    // two spaces.
                    var channel = childNode.SelectSingleNode("@Channel") != null ? "Channel " + childNode.SelectSingleNode("@Channel").Value : "";
                    paramData.Name = "Input " + channel+" " + attribute.Name;
                    paramData.Value = attribute.Value != null ? attribute.Value : "";
                    settingData.ParamDatas.Add(paramData);
                }
            }
        }
    }

    /// <summary>
    /// This will update the Detector related details Wrt .bellevo Device
    /// </summary>
    /// <param name="node2">Xml Node</param>
    /// <param name="settingData">settingData</param>
    private static void UpdateDetectorsData(XmlNode node2, SettingData settingData)
    {
        foreach (XmlNode childNode in node2.SelectNodes("Detector"))
        {
            foreach (XmlAttribute attribute in childNode.Attributes)
            {
                // Name and Caption only label the detector and are not emitted; each other
                // attribute becomes one entry.
                if (attribute.Name != "Name" && attribute.Name != "Caption")
                {
                    ParamData paramData = new ();
                    var nameCaption = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
                    // A missing or empty Caption falls back to the Name attribute. If both are
                    // missing the label is empty and the entry name starts with a space.
                    if (string.IsNullOrEmpty(nameCaption))
                    {
                        nameCaption = childNode.SelectSingleNode("@Name") != null ? childNode.SelectSingleNode("@Name").Value : "";
                    }
                    if (attribute.Name == "RecordDigitalChannel")
                    {
                        // This name carries no detector label, so several detectors that have
                        // RecordDigitalChannel produce entries with the same name.
                        paramData.Name ="Record as Digital Channel";
                    }
                    else
                    {
                        paramData.Name = nameCaption+" "+attribute.Name;
                    }
                    paramData.Value = attribute.Value != null ? attribute.Value : "";
                    settingData.ParamDatas.Add(paramData);
                }
            }
        }
    }

    /// <summary>
    /// This will update the DNP point mapping Wrt .bellevo Device
    /// </summary>
    /// <param name="node2">Xml Node</param>
    /// <param name="settingData">settingData</param>
    private static void UpdateDNPPointsMapping(XmlNode node2, SettingData settingData)
    {
        // Sections are appended in the fixed order Binary Inputs, Binary Outputs, Analog Inputs,
        // whatever their order in the XML. Each param element under a detector adds one entry.
        foreach (XmlNode xmlNode in node2.SelectNodes("BIDetector"))
        {
            string newParentName = "Binary Inputs";
            foreach (XmlNode childNode in xmlNode.SelectNodes("param"))
            {
                AddDNPMap(settingData, childNode, newParentName);
            }
        }
        foreach (XmlNode xmlNode in node2.SelectNodes("BODetector"))
        {
            string newParentName = "Binary Outputs";
            foreach (XmlNode childNode in xmlNode.SelectNodes("param"))
            {
                AddDNPMap(settingData, childNode, newParentName);
            }
        }
        foreach (XmlNode xmlNode in node2.SelectNodes("AIDetector"))
        {
            string newParentName = "Analog Inputs";
            foreach (XmlNode childNode in xmlNode.SelectNodes("param"))
            {
                AddDNPMap(settingData, childNode, newParentName);
            }
        }
    }

    /// <summary>
    /// This will add the DNP map wrt to data comes from .bellevo File
    /// </summary>
    /// <param name="settingData">settingData</param>
    /// <param name="childNode">childNode</param>
    /// <param name="mapTo">Map To</param>
    private static void AddDNPMap(SettingData settingData, XmlNode childNode, string mapTo)
    {
        ParamData paramData = new();
        // The "<section>:<Key>" name is the form InActiveClassDataAsPerDNPMap rebuilds from class
        // entries; a missing Key gives "<section>:".
        var childNodeKey = childNode.SelectSingleNode("@Key") != null ? childNode.SelectSingleNode("@Key").Value : "";
        paramData.Name = mapTo + ":" + childNodeKey;
        var childNorDNPCaptionwithName = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
        var childNodeDNPRowValue = childNode.SelectSingleNode("@Value") != null ? childNode.SelectSingleNode("@Value").Value : "";
        // Example: Caption "Breaker" with Value "InActive" gives "Breaker (InActive)". Without a
        // Caption the value stays empty even when a Value attribute exists.
        if (!string.IsNullOrEmpty(childNorDNPCaptionwithName))
        {
            paramData.Value = childNorDNPCaptionwithName + " (" + childNodeDNPRowValue + ")";
        }
        settingData.ParamDatas.Add(paramData);
    }

    /// <summary>
    /// This will update the DNP class mapping Wrt .bellevo Device
    /// </summary>
    /// <param name="node2">Xml Node</param>
    /// <param name="settingData">settingData</param>
    private void UpdateDNPClassMapping(XmlNode node2, SettingData settingData)
    {
        // Uses the same three sections, in the same order, as UpdateDNPPointsMapping.
        foreach (XmlNode xmlNode in node2.SelectNodes("BIDetector"))
        {
            string newParentName = "Binary Inputs";
            foreach (XmlNode childNode in xmlNode.SelectNodes("param"))
            {
                AddDNPClassMap(settingData, childNode, newParentName);
            }
        }
        foreach (XmlNode xmlNode in node2.SelectNodes("BODetector"))
        {
            string newParentName = "Binary Outputs";
            foreach (XmlNode childNode in xmlNode.SelectNodes("param"))
            {
                AddDNPClassMap(settingData, childNode, newParentName);
            }
        }
        foreach (XmlNode xmlNode in node2.SelectNodes("AIDetector"))
        {
            string newParentName = "Analog Inputs";
            foreach (XmlNode childNode in xmlNode.SelectNodes("param"))
            {
                AddDNPClassMap(settingData, childNode, newParentName);
            }
        }
    }

    /// <summary>
    /// This will add the DNP class map wrt to data comes from .bellevo File
    /// </summary>
    /// <param name="settingData">settingData</param>
    /// <param name="childNode">childNode</param>
    /// <param name="mapTo">Map To</param>
    private static void AddDNPClassMap(SettingData settingData, XmlNode childNode, string mapTo)
    {
        ParamData paramData = new();
        var key = childNode.SelectSingleNode("@Key") != null ? childNode.SelectSingleNode("@Key").Value : "";
        var name = childNode.SelectSingleNode("@Name") != null ? childNode.SelectSingleNode("@Name").Value : "";
        // The Key is kept apart from the name, which uses the Name attribute, because the inactive
        // matching joins on this Key.
        paramData.Key = key ?? "";
        paramData.Name = mapTo + ":" + name;
        var caption = childNode.SelectSingleNode("@Caption") != null ? childNode.SelectSingleNode("@Caption").Value : "";
        paramData.Caption = caption;
        var value = childNode.SelectSingleNode("@Value") != null ? childNode.SelectSingleNode("@Value").Value : "";
        // The class label comes from the first character of settingData.Name, e.g. a setting named
        // "2x" gives "Class 2". An empty name makes Substring throw, so the name must be
        // non-empty.
        var className = "Class " + settingData.Name.Substring(0, 1);
        if (!string.IsNullOrEmpty(caption))
        {
            // Example: Caption "Breaker", a setting name starting with "1" and Value "Active" give
            // "Breaker|Class 1:Active". Without a caption the value stays empty.
            paramData.Value = caption + "|" + className + ":" + value;
        }
        settingData.ParamDatas.Add(paramData);
    }

    /// <summary>
    /// Calculate Power(2,n)
    /// </summary>
    /// <param name="n">Power</param>
    /// <returns>Returns value of 2 raised to the power n</returns>
    private int Power(int n)
    {
        // n must be non-negative, because a negative n never reaches this base case. Example:
        // Power(3) = 2*Power(2) = 2*2*Power(1) = 2*2*2*Power(0) = 8. Beyond n = 30 the int result
        // no longer fits.
        if (n == 0)
        {
            return 1;
        }

        return 2 * Power(n - 1);
    }

    /// <summary>
    /// Each call builds a new list of 21 triples, each holding a name and two numeric strings, so a
    /// caller can change the list without affecting later calls. The strings are not parsed here.
    /// </summary>
    private List<Tuple<string, string, string>> FillDeadbandDefault()
    {
        List<Tuple<string, string, string>> deadBand_DefaultVal = new List<Tuple<string, string, string>>();

        deadBand_DefaultVal.Add(new Tuple<string, string, string>("AI_Mag", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("AI_Ang", "0.5", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("AI_THD", "10", "0.01"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("AI_SHL", "5", "0.01"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("AI_DC", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("SUM_Mag", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("SUM_Ang", "0.5", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Pos_Seq_Mag", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Neg_Seq_Mag", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Zero_Seq_Mag", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Watt_P", "4", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Watt_Q", "4", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Watt_S", "4", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Freq", "0.05", "0.01"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Imp_Mag", "2", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Imp_Ang", "0.5", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("PF", "32767", "0.01"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Storage_Info", "32767", "1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Fault_Info_Time", "32767", "1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Fault_Info_Disc", "32767", "0.1"));
        deadBand_DefaultVal.Add(new Tuple<string, string, string>("Fault_Info_Type", "32767", "1"));

        return deadBand_DefaultVal;
    }

    /// <summary>
    /// The Output File Type
    /// </summary>
    public static string fileType { get; set; }= string.Empty;

    /// <summary>
    /// Channel Group Reference
    /// </summary>
    private string ChannelGroupReference { get; set; } = "";
}
