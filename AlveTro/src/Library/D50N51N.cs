/*
 * Converts raw key=value setting lines for three neutral overcurrent groups into display text, and
 * hands each line with a display position to the base SettingObject. The constructor fills
 * paramList with fixed positions. Each later ParseKVP call prefixes the raw key with the group
 * name, picks a converter by the key's suffix, rewrites every element of the value, and then looks
 * up the prefixed key in paramList for its position. An element that fails to parse becomes the
 * text Invalid and sets the inherited Invalid flag, which nothing here clears. Keys that match no
 * suffix reach the base class unchanged at position 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AlveTro.ExtensionMethods;

namespace AlveTro.Library
{
	/// <summary>
	/// Converts neutral overcurrent settings for three groups (NHV, NLV, NTV) that share the same
	/// suffixes. Only the prefix from name tells them apart.
	/// </summary>
	public class D50N51N : SettingObject
	{
		/// <summary>
		/// Maps each fully prefixed key to its display position: NHV takes 1 to 12, NLV 13 to 23
		/// and NTV 24 to 34, because only NHV has an INPUT_TYPE entry. Lookups happen after the
		/// name prefix is added, so these strings must equal the name plus an underscore plus the
		/// raw key exactly.
		/// </summary>
		public Dictionary<string, int> paramList = new Dictionary<string, int>();
		/// <summary>
		/// A key present here is still converted but is not passed to base.ParseKVP.
		/// </summary>
		public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
		string ActualName = string.Empty;

		/// <summary>
		/// AddParamList must run here, before any ParseKVP call, because every position lookup
		/// reads paramList. Filling it a second time on the same instance would throw on the
		/// duplicate keys.
		/// </summary>
		public D50N51N (string name, string actualName, int id = 1) : base(name, id)
		{
			ActualName = actualName;
			AddParamList();
		}

		// Parameters
		private void AddParamList() 
		{
			// Pre-increment makes the first position 1, not 0, so keys missing from the table,
			// which also get 1, share the first slot with D50_51NHV_INPUT_TYPE.
			int intSeq = 0;
			paramList.Add("D50_51NHV_INPUT_TYPE", ++intSeq);
			paramList.Add("D50_51NHV_D50_ENAB", ++intSeq);
			paramList.Add("D50_51NHV_D50_PKUP_LVL", ++intSeq);
			paramList.Add("D50_51NHV_D50_PKUP_DLY", ++intSeq);
			paramList.Add("D50_51NHV_D51_ENAB", ++intSeq);
			paramList.Add("D50_51NHV_D51_PKUP_LVL", ++intSeq);
			paramList.Add("D50_51NHV_CURVE", ++intSeq);
			paramList.Add("D50_51NHV_TMS", ++intSeq);
			paramList.Add("D50_51NHV_A", ++intSeq);
			paramList.Add("D50_51NHV_B", ++intSeq);
			paramList.Add("D50_51NHV_P", ++intSeq);
			paramList.Add("D50_51NHV_TR", ++intSeq);

			// The NLV group has no INPUT_TYPE entry, so its first key takes 13, right after the
			// twelve NHV keys. An NLV INPUT_TYPE line is still converted by suffix but lands at
			// position 1.
			paramList.Add("D50_51NLV_D50_ENAB", ++intSeq);
			paramList.Add("D50_51NLV_D50_PKUP_LVL", ++intSeq);
			paramList.Add("D50_51NLV_D50_PKUP_DLY", ++intSeq);
			paramList.Add("D50_51NLV_D51_ENAB", ++intSeq);
			paramList.Add("D50_51NLV_D51_PKUP_LVL", ++intSeq);
			paramList.Add("D50_51NLV_CURVE", ++intSeq);
			paramList.Add("D50_51NLV_TMS", ++intSeq);
			paramList.Add("D50_51NLV_A", ++intSeq);
			paramList.Add("D50_51NLV_B", ++intSeq);
			paramList.Add("D50_51NLV_P", ++intSeq);
			paramList.Add("D50_51NLV_TR", ++intSeq);

			// These keys use the D51NTV prefix rather than D50_51NTV, so only a name of D51NTV
			// yields keys that are found here.
			paramList.Add("D51NTV_D50_ENAB", ++intSeq);
			paramList.Add("D51NTV_D50_PKUP_LVL", ++intSeq);
			paramList.Add("D51NTV_D50_PKUP_DLY", ++intSeq);
			paramList.Add("D51NTV_D51_ENAB", ++intSeq);
			paramList.Add("D51NTV_D51_PKUP_LVL", ++intSeq);
			paramList.Add("D51NTV_CURVE", ++intSeq);
			paramList.Add("D51NTV_TMS", ++intSeq);
			paramList.Add("D51NTV_A", ++intSeq);
			paramList.Add("D51NTV_B", ++intSeq);
			paramList.Add("D51NTV_P", ++intSeq);
			paramList.Add("D51NTV_TR", ++intSeq);
		}

		private void ParamNoDisplayList()
		{
		}

		/// <summary>
		/// Only the text before the first '=' is the key, and only the text between the first and
		/// second '=' is the value. The seq argument is ignored and replaced by the paramList
		/// position. Converted lines are rebuilt with the prefixed key, but a key matching no
		/// suffix leaves kvp as given, with its unprefixed key.
		/// </summary>
		public override void ParseKVP (string kvp, string name, int seq = 1)
		{
			string[] item = kvp.Split('=');
			string left = item[0].Trim();
            if (!string.IsNullOrEmpty(left)) 
            {
                left = name + "_" + left;
            }
			string right = item.Count() > 1 ? item[1].Trim() : "";

			// Codes other than 1 show as DFT, the same text as 0.
			if (left.EndsWith("INPUT_TYPE"))
			{
				// The switch tests the original text, not the parsed number, so "01" passes
				// int.TryParse yet falls to default and shows DFT. int.TryParse here uses the
				// current culture's integer rules.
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
						case "0"	: values[i] = "DFT"; break;
						case "1"	: values[i] = "RMS"; break;
						default		: values[i] = "DFT"; break;
					}
				}
				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D50_ENAB"))
			{
				// As with INPUT_TYPE, the text is matched, so "00" parses as 0 but reaches default
				// and shows Enabled.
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
						case "0"	: values[i] = "Disabled"; break;
						case "1"	: values[i] = "Enabled"; break;
						// Unlike the other classes, any integer other than 0 here shows as
						// Enabled.
						default		: values[i] = "Enabled"; break;
					}
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D50_PKUP_LVL"))
			{
				// This test comes before D51_PKUP_LVL, but the two full suffixes differ at D50
				// versus D51, so each key reaches only its own branch.
				List<string> _values = right.SplitParamValue();
				for ( int i = 0; i < _values.Count; i++)
				{
					float tmpdouble = 0.0f;
					// Invariant culture with AllowThousands means "1,250.5" reads as 1250.5 and a
					// comma is never taken as a decimal mark; the result then shows as "1250.50
					// A".
					if (!float.TryParse(_values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
					{
						_values[i] = "Invalid";
						Invalid = true;
						continue;
					}
													
					// Math.Round works on the float widened to double and by default sends
					// midpoints to the even digit. ToString is given no culture, so the output's
					// decimal mark follows the current culture even though the input was read as
					// invariant.
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					_values[i] = tmpdouble.ToString("0.00")+" A";                                   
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
					if (!float.TryParse(_values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
					{
						_values[i] = "Invalid";
						Invalid = true;
						continue;
					}
					
					tmpdouble = (float)Math.Round(tmpdouble, 2);
					// Delays use the same two-place rounding as pickups but carry the seconds
					// unit, so 0.3 becomes "0.30 s".
					_values[i] = tmpdouble.ToString("0.00")+" s";                                   
				}
				
				string tmp = _values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("D51_ENAB"))
			{
				List<string> values = right.SplitParamValue();
				for ( int i = 0; i < values.Count; i++)
				{
					// Here the value is parsed as a float, so "1.0" passes the check but then hits
					// default and shows as Enabled.
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}
													
					// Only the exact strings "0" and "1" hit their cases, so "0.0" also reaches
					// default and shows Enabled.
					switch (values[i])
					{
						case "0"	: values[i] = "Disabled"; break;
						case "1"	: values[i] = "Enabled"; break;                        
						default		: values[i] = "Enabled"; break;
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
					if (!float.TryParse(_values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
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
			else if (left.EndsWith("CURVE"))
			{
				// Codes 0 to 6 map to curve names. Any other integer, such as 7 or -1, shows as
				// IEC Standard Inverse, the same text as code 0.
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
						case "0"	: values[i] = "IEC Standard Inverse"; break;
						case "1"	: values[i] = "IEC Very Inverse"; break;
						case "2"	: values[i] = "IEC Extremely Inverse"; break;
						case "3"	: values[i] = "IEEE Moderately Inverse"; break;
						case "4"	: values[i] = "IEEE Very Inverse"; break;
						case "5"	: values[i] = "IEEE Extremely Inverse"; break;
						case "6"	: values[i] = "User Defined"; break;
						default		: values[i] = "IEC Standard Inverse"; break;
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
					if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}

					tmpdouble = (float)Math.Round(tmpdouble, 2);
					// TMS, P and TR keep two places with no unit. For example, 0.125 gives "0.12"
					// because the midpoint rounds to even.
					values[i] = tmpdouble.ToString("0.00");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}			
			else if (left.EndsWith("A"))
			{
				// This single-letter test accepts any key whose last letter is A, so it must stay
				// after the longer suffix tests; an unlisted key ending in A would also be
				// formatted here.
				List<string> values = right.SplitParamValue();

				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
					{
						values[i] = "Invalid";
						Invalid = true;
						continue;
					}

					// A and B keep four places, so 0.14 becomes "0.1400" and 13.5 becomes
					// "13.5000".
					tmpdouble = (float)Math.Round(tmpdouble, 4);
					values[i] = tmpdouble.ToString("0.0000");                                   
				}

				string tmp = values.JoinParamValues();
				kvp = $"{left}={tmp}";
			}
			else if (left.EndsWith("B"))
			{
				List<string> values = right.SplitParamValue();
				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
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
			else if (left.EndsWith("P"))
			{
				// Like the A and B tests, this catches any key whose last letter is P. No earlier
				// suffix ends in P, so the order among these letter tests does not change the
				// result for listed keys.
				List<string> values = right.SplitParamValue();
				for ( int i = 0; i < values.Count; i++)
				{
					float tmpdouble = 0.0f;
					if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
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
					if (!float.TryParse(values[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tmpdouble))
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

			// paramNoDisplayList is never filled, so every line is passed on to the base class.
			if (!paramNoDisplayList.ContainsKey(left))
			{
				// A key not in paramList, including an empty key, falls back to position 1. The
				// incoming seq is always overwritten here.
				seq = paramList.ContainsKey(left) ? paramList[left] : 1;
				base.ParseKVP(kvp, seq);
			}
		}

		public override void FormatXml(XmlElement e)
		{
			// Adds nothing of its own; the element is filled only by the base implementation.
			base.FormatXml(e);
		}
	}
}
