/*
 * Renames SCADA link keys to the names written to the XML and turns numeric codes for parity,
 * protocol mode, UDP response and connection basis into text. Every line then goes to
 * SettingObject.ParseKVP. Keys are matched by prefix in a fixed order, and only the first match
 * applies. Numeric codes with no label are stored as their digits. The Invalid value set in each
 * coded branch is what the base class records for that key.
 */
using System;
using System.Xml;

namespace FileHandlerService.Library
{
    public class Scada : SettingObject
    {
        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public Scada(string name) : base("")
        {
            // Only the name is set; sIndex stays empty.
            sName = name;
        }
        //**********************************************************************************
        //FUNCTION: Parse a key=value setting line
        //**********************************************************************************
        public override void ParseKVP(string kvp)
        {
            // A value containing '=' keeps only the text before the second '='.
            string[] kvps = kvp.Split('=');
            string param = kvps[0].Trim();
            string comment = (kvps.Length > 1) ? kvps[1].Trim() : "";

            if (param.StartsWith("TIMEOUT"))
            {
                // The whole original key is kept after the prefix, e.g. "TIMEOUT_X" becomes
                // "DATA_LINK_TIMEOUT_X".
                param = "DATA_LINK_" + param;
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("MASTER1_IP_ADDR"))
            {
                // Any text after MASTER1_IP_ADDR in the key is dropped, so the stored key is
                // always Master_1_IP_Address. With no alias, FormatXml captions it "Master 1 Ip
                // Address" by title-casing each '_' part.
                param = "Master_1_IP_Address";
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("MASTER2_IP_ADDR"))
            {
                param = "Master_2_IP_Address";
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("MASTER3_IP_ADDR"))
            {
                param = "Master_3_IP_Address";
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("PORT1"))
            {
                // This is a prefix match, so the rest of the key is discarded and the fixed name
                // is stored.
                param = "Master_1_Port_Address";
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("PORT2"))
            {
                param = "Master_2_Port_Address";
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("PORT3"))
            {
                param = "Master_3_Port_Address";
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("ADDR"))
            {
                // For example "ADDR" becomes "IED_ADDR". The MASTERn_IP_ADDR keys never get here,
                // because they do not start with ADDR.
                param = "IED_" + param;
                kvp = param + "=" + comment;
                Invalid = false;
            }
            else if (param.StartsWith("PARITY"))
            {
                long result;

                // An empty value also fails this test and becomes "Invalid". A number outside 1 to
                // 3, such as 7, stays as "7".
                if (long.TryParse(comment, out result))
                {
                    switch (int.Parse(comment))
                    {
                        case 1:
                            comment = "None";
                            break;
                        case 2:
                            comment = "Odd";
                            break;
                        case 3:
                            comment = "Even";
                            break;
                    }

                    // A numeric code counts as valid even when it has no label.
                    Invalid = false;
                }
                else
                {
                    // Non-numeric values are shown as "Invalid" and flagged.
                    comment = "Invalid";
                    Invalid = true;
                }
                kvp = param + "=" + comment;
            }
            else if (param.StartsWith("MODE"))
            {
                long result;

                if (long.TryParse(comment, out result))
                {
                    // Codes 1 to 5 name the protocol; other numbers are stored unchanged.
                    switch (int.Parse(comment))
                    {
                        case 1:
                            comment = "Modbus ASCII";
                            break;
                        case 2:
                            comment = "Modbus Binary";
                            break;
                        case 3:
                            comment = "DNP Serial";
                            break;
                        case 4:
                            comment = "DNP LAN TCP";
                            break;
                        case 5:
                            comment = "DNP LAN UDP";
                            break;
                    }

                    Invalid = false;
                }
                else
                {
                    comment = "Invalid";
                    Invalid = true;
                }
                kvp = param + "=" + comment;
            }
            else if (param.StartsWith("UDP_RESPONSE"))
            {
                long result;

                if (long.TryParse(comment, out result))
                {
                    // Only 0 and 1 have labels here.
                    switch (int.Parse(comment))
                    {
                        case 0:
                            comment = "Configured Port";
                            break;
                        case 1:
                            comment = "Source Port";
                            break;
                    }

                    Invalid = false;
                }
                else
                {
                    comment = "Invalid";
                    Invalid = true;
                }
                kvp = param + "=" + comment;
            }
            else if (param.StartsWith("CONN_BASED_ON"))
            {
                long result;

                if (long.TryParse(comment, out result))
                {
                    // Unlike PARITY and MODE, the codes here start at 0.
                    switch (int.Parse(comment))
                    {
                        case 0:
                            comment = "IP Address";
                            break;
                        case 1:
                            comment = "Port";
                            break;
                    }

                    Invalid = false;
                }
                else
                {
                    comment = "Invalid";
                    Invalid = true;
                }
                kvp = param + "=" + comment;
            }
            // Renamed keys are stored under their new names. A new name must therefore not collide
            // with another key already stored, or Dictionary.Add throws.
            base.ParseKVP(kvp);
        }

        //*****************************************************************************
        //FUNCTION: Misc.
        //****************************************************************************
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
