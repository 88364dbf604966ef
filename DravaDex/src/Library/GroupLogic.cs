/*
 * Turns raw group logic settings into display text and stores them through the SettingObject base
 * with a fixed sequence number per parameter. ParseKVP prefixes each key with the caller's name,
 * picks a conversion by the key's suffix (enable flag, timer, setting group, operators or inputs)
 * and rewrites every part of the value. Input numbers are resolved to EI, PL, GL or VI labels.
 * Device.FileType and FileVersion choose the numbering, and Device's element lists supply the
 * current names. The constructor builds the lookup tables, so they are ready before any parse
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
    /// <summary>
    /// 계전요소(Scale) : 그룹 로직
    /// </summary>
    internal class GroupLogic : SettingObject
    {
        /// <summary>
        /// Built by AddGroupLogicInputList in the constructor. It maps input numbers 0 to 93 to
        /// fallback labels, and ParseKVP shows any number missing from it as Unused.
        /// </summary>
        public Dictionary<int, String> groupLogicInputList;
        /// <summary>
        /// Maps each parameter key to a sequence number: 14 keys per group logic for 16 groups,
        /// giving sequences 1 to 224.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        public Dictionary<string, String> alterParamList = new Dictionary<string, String>();

        /// <summary>
        /// Stored from the constructor argument; ParseKVP does not read it.
        /// </summary>
        private String ActualName = string.Empty;
        /// <summary>
        /// Operator codes 0 to 14 for OPERATOR2 to OPERATOR5 values; OPERATOR1 uses its own two-way
        /// mapping instead.
        /// </summary>
        public Dictionary<int, string> operatorList = new Dictionary<int, string>();

        /// <summary>
        /// The tables must be filled here because ParseKVP reads operatorList and
        /// groupLogicInputList without checking for null.
        /// </summary>
        public GroupLogic(string name, string actualName,int id = 1) : base(name, id)
        {
            AddParamList();
            ActualName = actualName;
            AddOperatorList();
            AddGroupLogicInputList();
        }
        
        private void AddParamList()
        {
            int i = 0;
            // Groups below 10 get a leading zero, so keys run from GROUPLOGIC01 to GROUPLOGIC16.
            // Group j's ENAB key gets sequence (j - 1) * 14 + 1, so GROUPLOGIC16_ENAB is 211 and
            // GROUPLOGIC16_OPERATOR5 is 224.
            for (int j = 1; j <= 16; j++)
            {
                if (j < 10)
                {
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_ENAB", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_NAME", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_GROUP", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_TP", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_A", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_OPERATOR1", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_B", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_OPERATOR2", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_C", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_OPERATOR3", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_D", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_OPERATOR4", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_E", ++i);
                    paramList.Add("GROUPLOGIC0" + j.ToString() + "_OPERATOR5", ++i);
                }
                else
                {
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_ENAB", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_NAME", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_GROUP", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_TP", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_A", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_OPERATOR1", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_B", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_OPERATOR2", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_C", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_OPERATOR3", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_D", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_OPERATOR4", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_E", ++i);
                    paramList.Add("GROUPLOGIC" + j.ToString() + "_OPERATOR5", ++i);
                }
            }
        }

        private void ParamNoDisplayList()
        {
        }
        /// <summary>
        /// The base receives the rewritten kvp, not the raw one, so stored values are display
        /// strings such as Enabled or EI 3 [name].
        /// </summary>
        public override void ParseKVP(string kvp, string name, int seq = 1)
        {
            string[] arr = kvp.Split('=');
            string paramName = arr[0].Trim();
            // The name argument is the key prefix: name GROUPLOGIC02 with key ENAB becomes
            // GROUPLOGIC02_ENAB, which matches a paramList entry. An empty key gets no prefix.
            if(string.IsNullOrEmpty(paramName) == false)
            {
                paramName = name + "_" + paramName;
            }
            

            // Only the text between the first and second '=' is used as the value.
            string value = arr.Count() > 1 ? arr[1].Trim() : "";
            // Suffix checks run in this order and the first match wins. A key that matches none,
            // such as a _NAME key, keeps its value as written.
            if (paramName.EndsWith("ENAB"))
            {
                List<string> strValList = value.SplitParamValue();
                for(int i = 0; i < strValList.Count; i++)
                {
					// Invalid값이면
					int tmp = 0;
                    // A part that is not an integer becomes Invalid and sets Invalid on this
                    // object; the remaining parts are still converted.
                    if (int.TryParse(strValList[i], out tmp) == false)
                    {
                        strValList[i] = "Invalid";
                        Invalid = true;
                    }
					else
					{
						// 1 shows as Enabled; 0 and every other integer show as Disabled.
						switch (strValList[i])
						{
							case "0":
								strValList[i] = "Disabled";
								break;
							case "1":
								strValList[i] = "Enabled";
								break;
							default:
								strValList[i] = "Disabled";
								break;
						}
					}
                }
                string valueResult = strValList.JoinParamValues();
				kvp = paramName + "=" + valueResult;
            }
            else if(paramName.EndsWith("TP"))
            {
                // Timer parts are parsed as floats and shown to two decimals with a seconds unit,
                // so 1.234 becomes 1.23 s and 2 becomes 2.00 s.
                List<string> strValList = value.SplitParamValue();
                for (int i = 0; i < strValList.Count; i++)
                {
					// Invalid값이면
					float tmp = 0;
                    if (float.TryParse(strValList[i], out tmp) == false)
                    {
						strValList[i] = "Invalid";
						Invalid = true;
					}
					else
					{
						tmp = (float)Math.Round(tmp, 2);
						strValList[i] = tmp.ToString("0.00") + " s";
                    }
                }
                string valueResult = strValList.JoinParamValues();
                kvp = paramName + "=" + valueResult;
			}
			else if(paramName.EndsWith("GROUP"))
			{
				// Setting group numbers 1 to 8 show as SG followed by the number as written. Any
				// other integer, including 0, shows as None.
				List<string> strValList = value.SplitParamValue();
				for (int i = 0; i < strValList.Count; i++)
				{
					// Invalid값이면
					int tmp = 0;
					if (int.TryParse(strValList[i], out tmp) == false)
					{
						strValList[i] = "Invalid";
						Invalid = true;
					}
					else
					{
                        int id = 0;
                        if (int.TryParse(strValList[i], out id) == true && id >= 1 && id <= 8)
                        {
                            strValList[i] = "SG " + strValList[i];
                        }
                        else
                        {
                            strValList[i] = "None";
                        }
                    }
				}
				string valueResult = strValList.JoinParamValues();
				kvp = paramName + "=" + valueResult;
			}
			else if (paramName.EndsWith("OPERATOR1"))
			{
				// OPERATOR1 only picks out 1, shown as NOT; 0 and every other integer show as No
				// Operation.
				List<string> strValList = value.SplitParamValue();
				for (int i = 0; i < strValList.Count; i++)
				{
					int tmp = 0;
					if (int.TryParse(strValList[i], out tmp) == false)
					{
						strValList[i] = "Invalid";
						Invalid = true;
					}
					else
					{
						switch (strValList[i])
						{
							case "0":
								strValList[i] = "No Operation";
								break;
							case "1":
								strValList[i] = "NOT";
								break;
							default:
								strValList[i] = "No Operation";
								break;
						}
					}
				}
				string valueResult = strValList.JoinParamValues();

				kvp = paramName + "=" + valueResult;
			}
			else if (paramName.EndsWith("OPERATOR2") || paramName.EndsWith("OPERATOR3") || paramName.EndsWith("OPERATOR4") || paramName.EndsWith("OPERATOR5"))
			{
				// The other operator slots look the code up in operatorList, so 5 becomes OR;
				// codes outside 0 to 14 show as END.
				List<string> strValList = value.SplitParamValue();
				for (int i = 0; i < strValList.Count; i++)
				{
					int tmp = 0;
					if (int.TryParse(strValList[i], out tmp) == false)
					{
						strValList[i] = "Invalid";
						Invalid = true;
					}
					else
					{
						if (operatorList.ContainsKey(tmp))
						{
							strValList[i] = operatorList[tmp];
						}
						else
						{
							strValList[i] = "END";
						}
					}
				}
				string valueResult = strValList.JoinParamValues();
				kvp = paramName + "=" + valueResult;
			}
			else if (paramName.EndsWith("_A") || paramName.EndsWith("_B") || paramName.EndsWith("_C") || paramName.EndsWith("_D") || paramName.EndsWith("_E"))
            {
                // Input parts become labels by number, and the numbering depends on the file type.
                // In every branch, a number not in groupLogicInputList shows as Unused.
                List<string> strValList = value.SplitParamValue();
				for (int i = 0; i < strValList.Count; i++)
				{
					int tmp = 0;
					if (int.TryParse(strValList[i], out tmp) == false)
					{
						strValList[i] = "Invalid";
						Invalid = true;
					}
                    else
                    {
						// Three layouts are handled: 4500, 4000 with a version other than 401, and
						// 4000 version 401. Any other file type leaves the number text unchanged.
						if (Device.FileType == "4500")
						{
							if (this.groupLogicInputList.ContainsKey(tmp))
							{
								// Inputs 1 to 20 name the external input at index tmp - 1, so 3
								// becomes EI 3 followed by vEI[2]'s name in brackets. A missing
								// entry gives empty brackets.
								if (tmp >= 1 && tmp <= 20)
								{
									string eiName = Device.vEI.Count > tmp - 1  ? Device.vEI[tmp - 1].GetName() : "";
									strValList[i] = $"EI {tmp} [{eiName}]";
                                }
                                else if (tmp >= 21 && tmp <= 44)
                                {
									// 21 to 44 are PL 1 to 24 at index tmp - 21, so 30 is PL 10
									// from vPLogic[9].
									string plogicName = Device.vPLogic.Count > tmp -  21   ? Device.vPLogic[tmp - 21].GetName() : "";
									strValList[i] = $"PL {tmp - 20} [{plogicName}]";
								}
								else if (tmp >= 45 && tmp <= 59)
								{
									// 45 to 59 are GL 1 to 15 at index tmp - 45, and 60 to 89 are
									// VI 1 to 30 at index tmp - 60. So 47 becomes GL 3 and 61
									// becomes VI 2.
									string glogicName = Device.vGLogic.Count > tmp - 45 ? Device.vGLogic[tmp - 45].GetName() : "";
									strValList[i] = $"GL {tmp - 44} [{glogicName}]";
								}
								else if (tmp >= 60 && tmp <= 89)
								{
									string vLogicName = Device.vVI.Count > tmp - 60 ? Device.vVI[tmp - 60].GetName() : "";
									strValList[i] = $"VI {tmp - 59} [{vLogicName}]";
                                }
								else if (tmp >= 90 && tmp <= 93)
								{
									// 90 to 93 are EI 21 to 24. Index tmp - 70 gives 20 to 23,
									// placing them after EI 1 to 20 in vEI, so 91 becomes EI 22
									// from vEI[21].
									string eiName = Device.vEI.Count > tmp - 70 ? Device.vEI[tmp - 70].GetName() : "";
									strValList[i] = $"EI {tmp - 69} [{eiName}]";
								}
								else
								{
									// For this file type only 0 reaches here, taking the table's
									// Unused label.
									strValList[i] = this.groupLogicInputList[tmp];
								}
							}
							else
							{
								// Negative numbers and numbers above 93 fall here, as they are not
								// in groupLogicInputList.
								strValList[i] = "Unused";
							}

						}
						else if(Device.FileType == "4000" && Device.FileVersion != "401")
						{
							// This layout matches 4500 for 1 to 89. But 90 to 93 get no element
							// lookup and take the table's plain EI 21 to EI 24 labels.
							if (this.groupLogicInputList.ContainsKey(tmp))
							{
								if (tmp >= 1 && tmp <= 20)
								{
									string eiName = Device.vEI.Count > tmp - 1 ? Device.vEI[tmp - 1].GetName() : "";
									strValList[i] = $"EI {tmp} [{eiName}]";
								}
								else if (tmp >= 21 && tmp <= 44)
								{
									string plogicName = Device.vPLogic.Count > tmp - 21 ? Device.vPLogic[tmp - 21].GetName() : "";
									strValList[i] = $"PL {tmp - 20} [{plogicName}]";
								}
								else if (tmp >= 45 && tmp <= 59)
								{
									string glogicName = Device.vGLogic.Count > tmp - 45 ? Device.vGLogic[tmp - 45].GetName() : "";
									strValList[i] = $"GL {tmp - 44} [{glogicName}]";
								}
								else if (tmp >= 60 && tmp <= 89)
								{
									string vLogicName = Device.vVI.Count > tmp - 60 ? Device.vVI[tmp - 60].GetName() : "";
									strValList[i] = $"VI {tmp - 59} [{vLogicName}]";
								}
								else
								{
									strValList[i] = this.groupLogicInputList[tmp];
								}
							}
							else
							{
								strValList[i] = "Unused";
							}
						}
						else if(Device.FileType == "4000")
						{
							// Version 401 of 4000 uses a shorter layout: PL 1 to 12 at 21 to 32,
							// GL 1 to 15 at 33 to 47, and VI 1 to 30 at 48 to 77.
							if (this.groupLogicInputList.ContainsKey(tmp))
							{
								if (tmp >= 1 && tmp <= 20)
								{
									string eiName = Device.vEI.Count > tmp - 1 ? Device.vEI[tmp - 1].GetName() : "";
									strValList[i] = $"EI {tmp} [{eiName}]";
								}
								else if (tmp >= 21 && tmp <= 32)
								{
									string plogicName = Device.vPLogic.Count > tmp - 21 ? Device.vPLogic[tmp - 21].GetName() : "";
									strValList[i] = $"PL {tmp - 20} [{plogicName}]";
								}
								else if (tmp >= 33 && tmp <= 47)
								{
									// For example, 47 becomes GL 15 from vGLogic[14], and 48
									// becomes VI 1 from vVI[0].
									string glogicName = Device.vGLogic.Count > tmp - 33 ? Device.vGLogic[tmp - 33].GetName() : "";
									strValList[i] = $"GL {tmp - 32} [{glogicName}]";
								}
								else if (tmp >= 48 && tmp <= 77)
								{
									string vLogicName = Device.vVI.Count > tmp - 48 ? Device.vVI[tmp - 48].GetName() : "";
									strValList[i] = $"VI {tmp - 47} [{vLogicName}]";
								}
								else
								{
									// 0 and 78 to 93 take the table text without an element name,
									// so 80 shows as PL 15 and 90 as EI 21.
									strValList[i] = this.groupLogicInputList[tmp];
								}
							}
							else
							{
								strValList[i] = "Unused";
							}
						}
					}
				}
				string valueResult = strValList.JoinParamValues();
				kvp = paramName + "=" + valueResult;
			}
			// The check uses the prefixed name, so entries in paramNoDisplayList must carry the
			// full GROUPLOGICnn_ key. Matching keys are dropped after conversion.
			if (paramNoDisplayList.ContainsKey(paramName))
                return;
            // Keys missing from paramList, including an unprefixed empty key, are stored with
            // sequence 1.
            seq = paramList.ContainsKey(paramName) ? paramList[paramName] : 1;
            base.ParseKVP(kvp, seq);
        }

		/// <summary>
		/// Adds nothing beyond the base output, so the converted display strings are written as
		/// stored.
		/// </summary>
		public override void FormatXml(XmlElement e)
		{
			base.FormatXml(e);
		}

		/// <summary>
		/// The post-increment numbers codes in insertion order, so END is 0, OR is 5 and LATCH NOT
		/// is 14.
		/// </summary>
		private void AddOperatorList()
		{
			int i = 0;
			operatorList.Add(i++, "END");
			operatorList.Add(i++, "AND");
			operatorList.Add(i++, "AND NOT");
			operatorList.Add(i++, "NAND");
			operatorList.Add(i++, "NAND NOT");
			operatorList.Add(i++, "OR");
			operatorList.Add(i++, "OR NOT");
			operatorList.Add(i++, "NOR");
			operatorList.Add(i++, "NOR NOT");
			operatorList.Add(i++, "XOR");
			operatorList.Add(i++, "XOR NOT");
			operatorList.Add(i++, "NXOR");
			operatorList.Add(i++, "NXOR NOT");
			operatorList.Add(i++, "LATCH");
			operatorList.Add(i++, "LATCH NOT");
		}
		private void AddGroupLogicInputList()
		{
			int i = 0;
			// Keys run 0 to 93 by post-increment: 0 Unused, 1 to 20 EI 1 to 20, 21 to 30 PL 1 to
			// 10, 31 to 45 Group Logic1 to 15, 46 to 75 VI 1 to 30, 76 to 89 PL 11 to 24 and 90 to
			// 93 EI 21 to 24. ParseKVP uses these texts only when no branch builds a label of its
			// own.
			groupLogicInputList = new Dictionary<int, string>
			{
				{ i++, "Unused" },
				{ i++, "EI 1" },
				{ i++, "EI 2" },
				{ i++, "EI 3" },
				{ i++, "EI 4" },
				{ i++, "EI 5" },
				{ i++, "EI 6" },
				{ i++, "EI 7" },
				{ i++, "EI 8" },
				{ i++, "EI 9" },
				{ i++, "EI 10" },
				{ i++, "EI 11" },
				{ i++, "EI 12" },
				{ i++, "EI 13" },
				{ i++, "EI 14" },
				{ i++, "EI 15" },
				{ i++, "EI 16" },
				{ i++, "EI 17" },
				{ i++, "EI 18" },
				{ i++, "EI 19" },
				{ i++, "EI 20" },
				{ i++, "PL 1" },
				{ i++, "PL 2" },
				{ i++, "PL 3" },
				{ i++, "PL 4" },
				{ i++, "PL 5" },
				{ i++, "PL 6" },
				{ i++, "PL 7" },
				{ i++, "PL 8" },
				{ i++, "PL 9" },
				{ i++, "PL 10" },
				{ i++, "Group Logic1" },
				{ i++, "Group Logic2" },
				{ i++, "Group Logic3" },
				{ i++, "Group Logic4" },
				{ i++, "Group Logic5" },
				{ i++, "Group Logic6" },
				{ i++, "Group Logic7" },
				{ i++, "Group Logic8" },
				{ i++, "Group Logic9" },
				{ i++, "Group Logic10" },
				{ i++, "Group Logic11" },
				{ i++, "Group Logic12" },
				{ i++, "Group Logic13" },
				{ i++, "Group Logic14" },
				{ i++, "Group Logic15" },
				{ i++, "VI 1" },
				{ i++, "VI 2" },
				{ i++, "VI 3" },
				{ i++, "VI 4" },
				{ i++, "VI 5" },
				{ i++, "VI 6" },
				{ i++, "VI 7" },
				{ i++, "VI 8" },
				{ i++, "VI 9" },
				{ i++, "VI 10" },
				{ i++, "VI 11" },
				{ i++, "VI 12" },
				{ i++, "VI 13" },
				{ i++, "VI 14" },
				{ i++, "VI 15" },
				{ i++, "VI 16" },
				{ i++, "VI 17" },
				{ i++, "VI 18" },
				{ i++, "VI 19" },
				{ i++, "VI 20" },
				{ i++, "VI 21" },
				{ i++, "VI 22" },
				{ i++, "VI 23" },
				{ i++, "VI 24" },
				{ i++, "VI 25" },
				{ i++, "VI 26" },
				{ i++, "VI 27" },
				{ i++, "VI 28" },
				{ i++, "VI 29" },
				{ i++, "VI 30" },
				{ i++, "PL 11" },
				{ i++, "PL 12" },
				{ i++, "PL 13" },
				{ i++, "PL 14" },
				{ i++, "PL 15" },
				{ i++, "PL 16" },
				{ i++, "PL 17" },
				{ i++, "PL 18" },
				{ i++, "PL 19" },
				{ i++, "PL 20" },
				{ i++, "PL 21" },
				{ i++, "PL 22" },
				{ i++, "PL 23" },
				{ i++, "PL 24" },
				{ i++, "EI 21" },
				{ i++, "EI 22" },
				{ i++, "EI 23" },
				{ i++, "EI 24" }
			};
		}

        public void AlterParamList()
        {

        }
	}
}
