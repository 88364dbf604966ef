/*
 * Turns XML setting nodes into flat ParamData entries appended to a SettingData, one per attribute
 * or param element, using an empty string for an absent attribute. The point-map and class-map
 * helpers each walk BIDetector, BODetector and AIDetector children in that order, labelling
 * entries "Binary Inputs", "Binary Outputs" or "Analog Inputs". Point-map names end in the param's
 * Key, while class-map entries keep the Key separately; InActiveClassDataAsPerDNPMap joins the two
 * on that, so it needs both maps already built.
 */
using System;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using DravaDex.Interface;
using DravaDex.Models;
using DravaDex.Library;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace DravaDex.Service
{
	/// <summary>
	/// Provides methods for parsing conversion setting files and converting them into a structured JSON representation.
	/// </summary>
	public partial class SettingFileConvertorService : ISettingFileConvertorService
	{
		/// <summary>
		/// Static, so one value is shared by every instance of the service.
		/// </summary>
		public static string fileType { get; set; } = string.Empty;
		private static void InActiveClassDataAsPerDNPMap(List<GroupData> groupList, GroupData groupData)
		{
			// Collects entries from every group named exactly "DNP Point Map" whose value, built
			// by AddDNPMap as "caption (value)", contains "(InActive)"; the match is
			// case-sensitive.
			var dnpList = groupList.Where(x => x.Name == "DNP Point Map").SelectMany(s => s.SettingDatas).SelectMany(s => s.ParamDatas).Where(p => p.Value.Contains("(InActive)")).ToList();

			foreach (var eachVal in dnpList)
			{
				// Rebuilds a point-map name from a class entry's category prefix and Key. Example:
				// point entry "Binary Inputs:7" valued "Trip (InActive)" matches class entry
				// "Binary Inputs:Trip" with Key "7", whose "Trip|Class 1:Active" becomes
				// "Trip|Class 1:InActive".
				var paramDatasTemp = groupData.SettingDatas.SelectMany(s => s.ParamDatas).Where(p => p.Name.Split(":")[0]+":" + p.Key == eachVal.Name).ToList();

				if (paramDatasTemp is not null)
				{
					foreach(var val in paramDatasTemp)
					{
						// Values without ":Active", including empty ones, come back unchanged.
						val.Value = val.Value.Replace(":Active", ":InActive");
					}
				}
			}	

		}

		/// <summary>
		/// Emits one entry per attribute of each Input child, skipping Channel itself. Example:
		/// &lt;Input Channel="2" Scale="10"/&gt; gives "Input Channel 2 Scale" = "10"; without
		/// Channel the name has two spaces.
		/// </summary>
		private static void UpdateInputData(XmlNode node2, SettingData settingData)
		{
			var inputNodes = node2.SelectNodes("Input");

			foreach (XmlNode inputNode in inputNodes)
			{
				foreach (XmlAttribute inputAttribute in inputNode.Attributes) {
					if (inputAttribute.Name != "Channel")
					{
						ParamData paramDataInput = new ParamData();
						var inputChannel = inputNode.SelectSingleNode("@Channel") is not null ? "Channel " + inputNode.SelectSingleNode("@Channel").Value : "";
						paramDataInput.Name = "Input " + inputChannel + " " + inputAttribute.Name;
				
						paramDataInput.Value = inputAttribute.Value is not null ?  inputAttribute.Value : "" ;
						settingData.ParamDatas.Add(paramDataInput);
					}
				}
			}
		}

		/// <summary>
		/// Labels each Detector's attributes with its Caption, falling back to Name when Caption is
		/// missing or empty; Name and Caption themselves are not emitted. Example: Name="D1"
		/// Caption="" Level="5" gives "D1 Level" = "5".
		/// </summary>
		private static void UpdateDetectorsData(XmlNode node2, SettingData settingData)
		{
			var detectorNodes = node2.SelectNodes("Detector");

			foreach (XmlNode detectorNode in detectorNodes)
			{
				foreach (XmlAttribute detectorAttribute in detectorNode.Attributes)
				{
					if (!(detectorAttribute.Name == "Name" || detectorAttribute.Name == "Caption") )
					{
						ParamData paramDataInput = new ParamData();
						var inputChannel = detectorNode.SelectSingleNode("@Caption") is not null ? detectorNode.SelectSingleNode("@Caption").Value : "";
						if (string.IsNullOrEmpty(inputChannel))
						{
							inputChannel = detectorNode.SelectSingleNode("@Name") is not null ? detectorNode.SelectSingleNode("@Name").Value : "";
						}
						// This fixed name omits the detector label, so several detectors produce
						// entries with the same name.
						if(detectorAttribute.Name == "RecordDigitalChannel")
						{
							paramDataInput.Name =  "Record as Digital Channel";
						}
						else
						{
							paramDataInput.Name = inputChannel + " " + detectorAttribute.Name;
						}
						paramDataInput.Value = detectorAttribute.Value is not null ? detectorAttribute.Value : "";
						settingData.ParamDatas.Add(paramDataInput);
					}
				}
			}
		}

		/// <summary>
		/// Entries come out grouped by detector type even when the XML interleaves them, because
		/// each type is selected separately.
		/// </summary>
		private static void UpdateDNPPointsMapping(XmlNode node2, SettingData settingData)
		{
			var biNodes = node2.SelectNodes("BIDetector");
			foreach (XmlNode biNode in biNodes)
			{
				var mapTo = "Binary Inputs";
				var childNodes = biNode.SelectNodes("param");
				foreach (XmlNode childNode in childNodes)
				{
					AddDNPMap(settingData, childNode, mapTo);
				}
			}
			var boNodes = node2.SelectNodes("BODetector");
			foreach (XmlNode boNode in boNodes)
			{
				var mapTo = "Binary Outputs";
				var childNodes = boNode.SelectNodes("param");
				foreach (XmlNode childNode in childNodes)
				{
					AddDNPMap(settingData, childNode, mapTo);
				}
			}
			var aiNodes = node2.SelectNodes("AIDetector");
			foreach (XmlNode aiNode in aiNodes)
			{
				var mapTo = "Analog Inputs";
				var childNodes = aiNode.SelectNodes("param");
				foreach (XmlNode childNode in childNodes)
				{
					AddDNPMap(settingData, childNode, mapTo);
				}
			}
		}
		private static void AddDNPMap(SettingData settingData,XmlNode childNode, string mapTo)
		{
			ParamData paramDataInput = new ParamData();
			var paramKey = childNode.SelectSingleNode("@Key") is not null ? childNode.SelectSingleNode("@Key").Value : "";

			// Example: Key "12", Caption "Trip", Value "Active" gives Name "Binary Inputs:12" and
			// Value "Trip (Active)".
			paramDataInput.Name = mapTo + ":" + paramKey;
			var caption = childNode.SelectSingleNode("@Caption") is not null ? childNode.SelectSingleNode("@Caption").Value : "";
			var value = childNode.SelectSingleNode("@Value") is not null ? childNode.SelectSingleNode("@Value").Value : "";
			// Without a caption the value stays empty, so the entry can never match "(InActive)"
			// later.
			if (!string.IsNullOrEmpty(caption))
			{
				paramDataInput.Value = caption + " (" + value + ")";
			}
			settingData.ParamDatas.Add(paramDataInput);
		}

		private void UpdateDNPClassMapping(XmlNode node2, SettingData settingData)
		{
			var biNodes = node2.SelectNodes("BIDetector");
			foreach (XmlNode biNode in biNodes)
			{
				var mapTo = "Binary Inputs";
				var childNodes = biNode.SelectNodes("param");
				foreach (XmlNode childNode in childNodes)
				{
					AddDNPClassMap(settingData, childNode, mapTo);
				}
			}
			var boNodes = node2.SelectNodes("BODetector");
			foreach (XmlNode boNode in boNodes)
			{
				var mapTo = "Binary Outputs";
				var childNodes = boNode.SelectNodes("param");
				foreach (XmlNode childNode in childNodes)
				{
					AddDNPClassMap(settingData, childNode, mapTo);
				}
			}
			var aiNodes = node2.SelectNodes("AIDetector");
			foreach (XmlNode aiNode in aiNodes)
			{
				var mapTo = "Analog Inputs";
				var childNodes = aiNode.SelectNodes("param");
				foreach (XmlNode childNode in childNodes)
				{
					AddDNPClassMap(settingData, childNode, mapTo);
				}
			}
		}
		private static void AddDNPClassMap(SettingData settingData, XmlNode childNode, string mapTo)
		{
			ParamData paramDataInput = new ParamData();
			var paramKey = childNode.SelectSingleNode("@Key") is not null ? childNode.SelectSingleNode("@Key").Value : "";
			var paramName = childNode.SelectSingleNode("@Name") is not null ? childNode.SelectSingleNode("@Name").Value : "";
			// Kept apart from the name, which uses the param's Name; InActiveClassDataAsPerDNPMap
			// matches on it.
			paramDataInput.Key = paramKey ?? "";
			paramDataInput.Name = mapTo + ":"+ paramName;
			var caption = childNode.SelectSingleNode("@Caption") is not null ? childNode.SelectSingleNode("@Caption").Value : "";
			paramDataInput.Caption = caption;
			var value = childNode.SelectSingleNode("@Value") is not null ? childNode.SelectSingleNode("@Value").Value : "";
			// Takes the first character of the setting's name, so that name must not be empty or
			// Substring throws; a setting named "1" gives "Class 1".
			var name = "Class " + settingData.Name.Substring(0, 1);
			if (!string.IsNullOrEmpty(caption))
			{
				paramDataInput.Value = caption + "|" + name + ":" + value;
			}
			settingData.ParamDatas.Add(paramDataInput);
		}
		/// <summary>
		/// Computes 2 to the n by recursion, for example n = 3 gives 2·2·2·1 = 8; n must be at
		/// least 0 to reach the base case, and int holds the result only up to n = 30.
		/// </summary>
		private int Power(int n)
		{
			if (n == 0)
				return 1;
			return 2 * Power(n - 1);
		}
		/// <summary>
		/// Builds a new list on each call of 21 string triples, a name and two numbers kept as
		/// text, in fixed order.
		/// </summary>
		private List<Tuple<string, string, string>> FillDeadbandDefault()
		{
			var list = new List<Tuple<string, string, string>>();
			list.Add(new Tuple<string, string, string>("AI_Mag", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("AI_Ang", "0.5", "0.1"));
			list.Add(new Tuple<string, string, string>("AI_THD", "10", "0.01"));
			list.Add(new Tuple<string, string, string>("AI_SHL", "5", "0.01"));
			list.Add(new Tuple<string, string, string>("AI_DC", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("SUM_Mag", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("SUM_Ang", "0.5", "0.1"));
			list.Add(new Tuple<string, string, string>("Pos_Seq_Mag", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("Neg_Seq_Mag", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("Zero_Seq_Mag", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("Watt_P", "4", "0.1"));
			list.Add(new Tuple<string, string, string>("Watt_Q", "4", "0.1"));
			list.Add(new Tuple<string, string, string>("Watt_S", "4", "0.1"));
			list.Add(new Tuple<string, string, string>("Freq", "0.05", "0.01"));
			list.Add(new Tuple<string, string, string>("Imp_Mag", "2", "0.1"));
			list.Add(new Tuple<string, string, string>("Imp_Ang", "0.5", "0.1"));
			list.Add(new Tuple<string, string, string>("PF", "32767", "0.01"));
			list.Add(new Tuple<string, string, string>("Storage_Info", "32767", "1"));
			list.Add(new Tuple<string, string, string>("Fault_Info_Time", "32767", "1"));
			list.Add(new Tuple<string, string, string>("Fault_Info_Disc", "32767", "0.1"));
			list.Add(new Tuple<string, string, string>("Fault_Info_Type", "32767", "1"));
			return list;
		}
		private string ChannelGroupReference { get; set; } = "";
	}

}
