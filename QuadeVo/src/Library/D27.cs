/*
 * Rewrites raw key=value settings into labelled display text and forwards each pair to
 * SettingObject with a display position from paramList. The constructor fills paramList first.
 * ParseKVP then prefixes the key with the caller's name, chooses a rule by suffix and converts
 * each value part. Switch values become words, PICKUP values become volts with one decimal, and TP
 * values become seconds with two decimals. A part that fails to parse shows as Invalid and sets
 * the Invalid flag.
 */
using QuadeVo.ExtensionMethods;
using QuadeVo.Library;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
	public class D27 : SettingObject
	{

		public Dictionary<string, int> paramList = new Dictionary<string, int>();
		public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
		public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

		string ActualName = string.Empty;

		public D27(string name, string actualName, int id = 1) : base(name, id)
		{
			AddParamList();
			ActualName = actualName;
		}

		private void AddParamList()
		{
			int param = 0;
			// Positions 1 to 4 belong to MAIN and 5 to 8 to AUX. The key prefixed with the
			// caller's name must equal one of these strings exactly to get a position other than
			// 1.
			paramList.Add("D27MAIN_ENAB", param += 1);
			paramList.Add("D27MAIN_GATESWITCH", param += 1);
			paramList.Add("D27MAIN_PICKUP", param += 1);
			paramList.Add("D27MAIN_TP", param += 1);

			paramList.Add("D27AUX_ENAB", param += 1);
			paramList.Add("D27AUX_GATESWITCH", param += 1);
			paramList.Add("D27AUX_PICKUP", param += 1);
			paramList.Add("D27AUX_TP", param += 1);
		}

		private void AlterParamList()
		{

		}

		public override void ParseKVP(string kvp, string name, int seq = 1)
		{
			var split = kvp.Split('=');

			string paramKey = split[0].Trim();

			if (!String.IsNullOrEmpty(paramKey))
			{
				paramKey = name + "_" + paramKey;
			}

			string paramValue = split.Count() > 1 ? split[1].Trim() : "";

			if (alterParamList.ContainsKey(paramKey))
			{
				paramKey = alterParamList[paramKey];
				kvp = paramKey + "=" + paramValue;
			}

			// Suffixes are tested in this order and the first match wins. Unlike the Current
			// classes, any integer other than 0 or 1 still maps to a label here.
			if (paramKey.EndsWith("ENAB"))
			{
				List<string> parsedValue = paramValue.SplitParamValue();
				for (int i = 0; i < parsedValue.Count; i++)
				{
					int intParamValue = 0;
					if (!int.TryParse(parsedValue[i], out intParamValue))
					{
						parsedValue[i] = "Invalid";
						this.Invalid = true;
					}
					else
					{
						switch (parsedValue[i])
						{
							case "0":
								parsedValue[i] = "Disabled";
								break;
							case "1":
								parsedValue[i] = "Enabled";
								break;
							// Any other whole number, such as "2", shows as Disabled.
							default:
								parsedValue[i] = "Disabled";
								break;
						}
					}
				}
				string combined = parsedValue.JoinParamValues();
				kvp = paramKey + "=" + combined;
			}
			else if (paramKey.EndsWith("GATESWITCH"))
			{
				List<string> parsedValue = paramValue.SplitParamValue();
				for (int i = 0; i < parsedValue.Count; i++)
				{
					int intParamValue = 0;
					if (!int.TryParse(parsedValue[i], out intParamValue))
					{
						parsedValue[i] = "Invalid";
						this.Invalid = true;
					}
					else
					{
						switch (parsedValue[i])
						{
							case "0":
								parsedValue[i] = "OR";
								break;
							case "1":
								parsedValue[i] = "AND";
								break;
							// Any other whole number shows as AND, the same as "1".
							default:
								parsedValue[i] = "AND";
								break;
						}
					}
				}
				string combined = parsedValue.JoinParamValues();
				kvp = paramKey + "=" + combined;
			}
			else if (paramKey.EndsWith("PICKUP"))
			{
				List<string> parsedValue = paramValue.SplitParamValue();
				for (int i = 0; i < parsedValue.Count; i++)
				{
					float floatParamValue = 0;
					if (!float.TryParse(parsedValue[i], out floatParamValue))
					{
						parsedValue[i] = "Invalid";
						this.Invalid = true;
					}
					else
					{
						// Parsed with the current culture. "57.74" rounds to 57.7 and shows as
						// "57.7 V".
						floatParamValue = (float)Math.Round(floatParamValue, 1);
						parsedValue[i] = floatParamValue.ToString("0.0") + " V";
					}
				}
				string combined = parsedValue.JoinParamValues();
				kvp = paramKey + "=" + combined;
			}
			else if (paramKey.EndsWith("TP"))
			{
				List<string> parsedValue = paramValue.SplitParamValue();
				for (int i = 0; i < parsedValue.Count; i++)
				{
					float floatParamValue = 0;
					if (!float.TryParse(parsedValue[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out floatParamValue))
					{
						parsedValue[i] = "Invalid";
						this.Invalid = true;
					}
					else
					{
						// Parsed with the invariant culture. "0.125" rounds to even at two places,
						// giving 0.12, and shows as "0.12 s".
						floatParamValue = (float)Math.Round(floatParamValue, 2);
						parsedValue[i] = floatParamValue.ToString("0.00") + " s";
					}
				}
				string combined = parsedValue.JoinParamValues();
				kvp = paramKey + "=" + combined;
			}


			// For forwarded keys, seq is replaced by the key's paramList position, or by 1 if the
			// key is not listed.
			if (!paramNoDisplayList.ContainsKey(paramKey))
			{
				seq = paramList.ContainsKey(paramKey) ? paramList[paramKey] : 1;
				base.ParseKVP(kvp, seq);
			}
		}

		public override void FormatXml(XmlElement e)
		{
			base.FormatXml(e);
		}
	}
}
