/*
 * Turns raw key=value settings lines for the 50G/51G/67 element into readable text and hands them
 * to the SettingObject base with a display position. The constructor fills paramList with each
 * known key and its position. ParseKVP prefixes the incoming key with the element name and picks a
 * formatting branch by the key's ending. That branch turns enum codes into labels and rounds
 * numbers, adding units. The result goes to base.ParseKVP with the position looked up in
 * paramList, and any value that fails to parse becomes "Invalid" and sets the inherited Invalid
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DravaDex.ExtensionMethods;

namespace DravaDex.Library
{
	public class D50G51G67 : SettingObject
	{
		/// <summary>
		/// Maps each fully prefixed key to its 1-based display position; ParseKVP falls back to 1
		/// for keys not listed here.
		/// </summary>
		public Dictionary<string, int> paramList = new Dictionary<string, int>();
		/// <summary>
		/// Keys found here are not passed on to the base class by ParseKVP.
		/// </summary>
		public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
		string ActualName = string.Empty;

		public D50G51G67 (string name, string actualName, int id = 1) : base(name, id)
		{
			ActualName = actualName;
			AddParamList();
		}

		/// <summary>
		/// The pre-increment numbers keys 1 to 21 in insertion order, so D50_ENAB gets 1 and
		/// D51_PKUP_TIME_MLP gets 21. Dictionary.Add throws on a repeated key, so this runs once
		/// per instance, from the constructor.
		/// </summary>
		private void AddParamList() 
		{
			int intSeq = 0;
			// Every key starts with "50G/51G/67_", so ParseKVP finds a position only when its name
			// argument is "50G/51G/67".
			paramList.Add("50G/51G/67_D50_ENAB", ++intSeq);
			paramList.Add("50G/51G/67_D50_DIR", ++intSeq);
			paramList.Add("50G/51G/67_D50_PKUP_LVL", ++intSeq);
			paramList.Add("50G/51G/67_D50_PKUP_DLY", ++intSeq);
			paramList.Add("50G/51G/67_D51_ENAB", ++intSeq);
			paramList.Add("50G/51G/67_D51_DIR", ++intSeq);
			paramList.Add("50G/51G/67_D51_PKUP_LVL", ++intSeq);
			paramList.Add("50G/51G/67_CURVE", ++intSeq);
			paramList.Add("50G/51G/67_TMS", ++intSeq);
			paramList.Add("50G/51G/67_A", ++intSeq);
			paramList.Add("50G/51G/67_B", ++intSeq);
			paramList.Add("50G/51G/67_P", ++intSeq);
			paramList.Add("50G/51G/67_TR", ++intSeq);
			paramList.Add("50G/51G/67_ANGLE_ENAB", ++intSeq);
			paramList.Add("50G/51G/67_ALPHA", ++intSeq);
			paramList.Add("50G/51G/67_BETA", ++intSeq);
			paramList.Add("50G/51G/67_DIR_OVER", ++intSeq);
			paramList.Add("50G/51G/67_D50_PKUP_LVL_MLP", ++intSeq);
			paramList.Add("50G/51G/67_D50_PKUP_TIME_MLP", ++intSeq);
			paramList.Add("50G/51G/67_D51_PKUP_LVL_MLP", ++intSeq);
			paramList.Add("50G/51G/67_D51_PKUP_TIME_MLP", ++intSeq);
		}

		private void ParamNoDisplayList()
		{
		}

		/// <summary>
		/// Example: name "50G/51G/67" and kvp "TMS = 0.1" give left "50G/51G/67_TMS", right "0.1",
		/// formatted value "0.10" and position 9. The incoming seq is ignored and replaced by the
		/// paramList lookup.
		/// </summary>
		public override void ParseKVP (string kvp, string name, int seq = 1)
		{
			// Only the first two '=' pieces are used, so text after a second '=' is dropped; a
			// line with no '=' gets an empty right side.
			string[] item = kvp.Split('=');
			string left = item[0].Trim();
            // An empty key stays empty rather than becoming the name plus "_".
            if (!string.IsNullOrEmpty(left)) 
            {
                left = name + "_" + left;
            }
			string right = item.Count() > 1 ? item[1].Trim() : "";

			// Matching is by suffix and the first branch whose ending fits wins, so a new key
			// needs an ending that no earlier branch also claims.
			if (left.EndsWith("D50_ENAB") || left.EndsWith("D51_ENAB") || left.EndsWith("ANGLE_ENAB") || left.EndsWith("DIR_OVER"))
			{
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					int tmpint = 0;					
					// Non-integers become "Invalid"; integers are then matched as text, so "1" is
					// Enabled while "01" or "2" fall to the default Disabled.
					if (!int.TryParse(values[i], out tmpint))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}

					switch (values[i])
					{
						case "0"	: values[i] = "Disabled"; break;
						case "1"	: values[i] = "Enabled"; break;
						default		: values[i] = "Disabled"; break;
					}                                  
				}			

				string tmp = values.JoinParamValues();
				// The rebuilt pair carries the prefixed key and the formatted values in place of
				// the raw input.
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D50_DIR"))
			{
				List<string> values = right.SplitParamValue();
				for ( int i = 0; i < values.Count; i++)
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
						case "0"	: values[i] = "non-directional"; break;
						case "1"	: values[i] = "directional"; break;
						case "2"	: values[i] = "combined"; break;
						case "3"	: values[i] = "forward"; break;
						case "4"	: values[i] = "reverse"; break;	
						// Integer codes outside 0 to 4 keep their original digits.
						default		: break;									
					}
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D50_PKUP_LVL"))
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

					// Rounded to two places before formatting, e.g. 0.456 becomes "0.46 A".
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					_values[i] = tmpdouble.ToString("0.00") + " A";                                   
				}

				string tmp = _values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D50_PKUP_DLY"))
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
					// Same rounding as the pickup level but with a seconds suffix, e.g. 0.1 gives
					// "0.10 s".
					_values[i] = tmpdouble.ToString("0.00") + " s";                                   
				}

				string tmp = _values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D51_DIR"))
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
						case "0" : values[i] = "non-directional"; break;
						case "1" : values[i] = "directional"; break;
						case "2" : values[i] = "combined"; break;
						case "3" : values[i] = "forward"; break;
						case "4" : values[i] = "reverse"; break;	
						default : break;									
					}
				}
				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D51_PKUP_LVL"))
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

					// The unit depends on the device file type: "4500" gives amps, "4000" gives
					// per-unit, and any other type leaves the parsed text untouched.
					if (Device.FileType == "4500")
					{
						tmpdouble = (float)Math.Round(tmpdouble, 2);
						_values[i] = tmpdouble.ToString("0.00") + " A";
					}
					else if (Device.FileType == "4000")
					{
						tmpdouble = (float)Math.Round(tmpdouble, 2);
						_values[i] = tmpdouble.ToString("0.00") + " pu";
					}
				}

				string tmp = _values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("CURVE"))
			{
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					int tmpint = 0;
					if (!int.TryParse(values[i], out tmpint))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					// Codes 0 to 5 name IEC or IEEE inverse curves and 6 is user defined; any
					// other integer falls back to IEC Standard Inverse, the same label as 0.
					switch (values[i])
					{
						case "0" : values[i] = "IEC Standard Inverse"; break;
						case "1" : values[i] = "IEC Very Inverse"; break;
						case "2" : values[i] = "IEC Extremely Inverse"; break;
						case "3" : values[i] = "IEEE Moderately Inverse"; break;
						case "4" : values[i] = "IEEE Very Inverse"; break;
						case "5" : values[i] = "IEEE Extremely Inverse"; break;
						case "6" : values[i] = "User Defined"; break;
						default  : values[i] = "IEC Standard Inverse"; break;
					}
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("TMS"))
			{
				List<string> values = right.SplitParamValue();
				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					values[i] = tmpdouble.ToString("0.00");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}			
			else if (left.EndsWith("_A"))
			{
				// The underscore in "_A" keeps ALPHA from landing here. A and B keep four
				// decimals, so 0.14 becomes "0.1400".
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 4);
					values[i] = tmpdouble.ToString("0.0000");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("_B"))
			{
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 4);
					values[i] = tmpdouble.ToString("0.0000");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("_P"))
			{
				// The underscore stops the _MLP keys, which also end in P, from being caught here
				// before their own branch further down.
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					values[i] = tmpdouble.ToString("0.00");                                   
				}
				
				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("TR"))
			{
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					values[i] = tmpdouble.ToString("0.00");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}			
			else if (left.EndsWith("ALPHA"))
			{
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					values[i] = tmpdouble.ToString("0.00");                                   
				}
				
				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D50_PKUP_LVL_MLP") || left.EndsWith("D50_PKUP_TIME_MLP") || left.EndsWith("D51_PKUP_LVL_MLP") || left.EndsWith("D51_PKUP_TIME_MLP"))
			{
				// Covers the four multiplier keys, whose values get an " x setting" suffix, e.g.
				// 1.5 becomes "1.50 x setting".
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					values[i] = tmpdouble.ToString("0.00") + " x setting";                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("BETA"))
			{
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					values[i] = tmpdouble.ToString("0.00");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}

			// Keys that matched no branch keep their original unprefixed text in kvp. The position
			// passed on comes from paramList, e.g. 17 for DIR_OVER, or 1 for keys not listed.
			if (!paramNoDisplayList.ContainsKey(left))
			{
				seq = paramList.ContainsKey(left) ? paramList[left] : 1;
				base.ParseKVP(kvp, seq);
			}
		}

		/// <summary>
		/// Adds nothing to the base class output.
		/// </summary>
		public override void FormatXml(XmlElement e)
		{
			base.FormatXml(e);
		}
	}
}
