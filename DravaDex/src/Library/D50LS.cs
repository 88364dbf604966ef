/*
 * Formats raw settings lines for the I1, I2 and low-set 3 and 4 stages for display and passes them
 * to the SettingObject base in a fixed order. The constructor fills paramList with positions 1 to
 * 12. ParseKVP prefixes each key with the element name, formats enable, time and pickup values by
 * key suffix, and forwards the result with its looked-up position. Unparseable values become
 * "Invalid" and set the inherited Invalid flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
	public class D50LS : SettingObject
	{		
		public Dictionary<string, int> paramList = new Dictionary<string, int>();
		public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
		string ActualName= string.Empty;

		public D50LS(string name, string actualName, int id = 1) : base(name, id)
		{
			AddParamList();
			ActualName = actualName;
		}

		/// <summary>
		/// Keys come in threes per stage: enable, pickup, time. Dictionary.Add throws on a repeated
		/// key, so a second call after the constructor fails.
		/// </summary>
		public void AddParamList()
		{
			int intSeq = 0;
			// A lookup matches only when name plus "_" plus the raw key equals an entry, e.g. name
			// "D50LS" and key "I1_PICKUP" give position 2; the LOWSET3 and LOWSET4 entries need
			// names "D50LOWSET3" and "D50LOWSET4".
			paramList.Add("D50LS_I1_ENAB", ++intSeq);
			paramList.Add("D50LS_I1_PICKUP", ++intSeq);
			paramList.Add("D50LS_I1_TP", ++intSeq);
			paramList.Add("D50LS_I2_ENAB", ++intSeq);
			paramList.Add("D50LS_I2_PICKUP", ++intSeq);
			paramList.Add("D50LS_I2_TP", ++intSeq);
			paramList.Add("D50LOWSET3_ENAB", ++intSeq);
			paramList.Add("D50LOWSET3_PICKUP", ++intSeq);
			paramList.Add("D50LOWSET3_TP", ++intSeq);
			paramList.Add("D50LOWSET4_ENAB", ++intSeq);
			paramList.Add("D50LOWSET4_PICKUP", ++intSeq);
			paramList.Add("D50LOWSET4_TP", ++intSeq);
		}

		public void ParamNoDisplayList()
		{
		}

		public override void ParseKVP (string kvp, string name, int seq = 1)
		{
			string[] item = kvp.Split('=');
			string left = item[0].Trim();
			if (!string.IsNullOrEmpty(left))
			{
				left = name + "_" + left;
			}
			string right = item.Count() > 1 ? item[1].Trim() : "";

			// For enable flags, "1" is Enabled, any other integer is Disabled, and non-integers
			// are Invalid.
			if (left.EndsWith("ENAB"))
			{
				List<string> values = right.SplitParamValue();

				for (int i = 0; i < values.Count; i++)
				{
					int tmpint = 0;					
					if (!int.TryParse(values[i], out tmpint))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					switch (values[i])
					{
						case "0" : values[i] = "Disabled"; break;
						case "1" : values[i] = "Enabled"; break;
						default : values[i] = "Disabled"; break;
					}                                  
                }			

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("TP"))
			{
				// Times are rounded to two places with a seconds suffix, e.g. 0.25 gives "0.25 s".
				List<string> _values = right.SplitParamValue();
				for ( int i = 0; i < _values.Count; i++)
				{
					float tmpfloat = 0.0f;
					if (!float.TryParse(_values[i], out tmpfloat))
					{
						_values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpfloat = (float)Math.Round(tmpfloat, 2);
					_values[i] = tmpfloat.ToString("0.00") + " s";                                   
				}

				string tmp = _values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("PICKUP"))
			{
				List<string> _values = right.SplitParamValue();

				for ( int i = 0; i < _values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(_values[i], out tmpdouble))
					{
						_values[i] = "Invalid";
						Invalid = true;
						continue;
					}

					tmpdouble = (float)Math.Round(tmpdouble, 2);
					_values[i] = tmpdouble.ToString("0.00")+" A";                                   
				}

				string tmp = _values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}

			if (!paramNoDisplayList.ContainsKey(left))
			{
				// Keys missing from paramList get position 1, and keys that matched no branch are
				// forwarded unprefixed.
				seq = paramList.ContainsKey(left) ? paramList[left] : 1;
				base.ParseKVP(kvp, seq);
			}
		}

		public override void FormatXml(XmlElement e)
		{
			base.FormatXml(e);
		}
	}
}
