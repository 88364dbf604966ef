/*
 * Turns raw SCADA communication lines into readable pairs and passes each one, with a display
 * position, to the base class. ParseKVP matches keys by prefix and renames the timeout, address,
 * master IP and port keys to their display names. It maps numeric codes for mode, parity, UDP
 * response and connection basis to text, and marks the object Invalid when a number will not
 * parse. Because paramNoDisplayList stays empty, no key is hidden, and keys without a branch pass
 * through unchanged.
 */
namespace QuadeVo.Library
{
    public class Scada : SettingObject
    {
        /// <summary>
        /// Display positions 1 to 15 in insertion order, for example DATA_LINK_TIMEOUT at 5 and
        /// Master_3_Port_Address at 15; keys not listed go to position 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// Never filled, since ParamNoDisplayList adds nothing, so the hidden check below never
        /// drops a key.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public Scada(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }
        public void AddParamList()
        {
            int param = 0;
            paramList.Add("IED_ADDR", ++param);
            paramList.Add("MODE", ++param);
            paramList.Add("BAUDRATE", ++param);
            paramList.Add("PARITY", ++param);
            paramList.Add("DATA_LINK_TIMEOUT", ++param);
            paramList.Add("KEEP_ALIVE_TIMEOUT", ++param);
            paramList.Add("UDP_RESPONSE", ++param);
            paramList.Add("NUM_OF_MASTERS", ++param);
            paramList.Add("CONN_BASED_ON", ++param);
            paramList.Add("Master_1_IP_Address", ++param);
            paramList.Add("Master_1_Port_Address", ++param);
            paramList.Add("Master_2_IP_Address", ++param);
            paramList.Add("Master_2_Port_Address", ++param);
            paramList.Add("Master_3_IP_Address", ++param);
            paramList.Add("Master_3_Port_Address", ++param);
        }
        public void ParamNoDisplayList()
        {
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // Only the text between the first and second '=' becomes the value; a line without '='
            // gives an empty value.
            string[] keyValue = kvp.Split('=');

            string key = keyValue[0].Trim();
            string value = keyValue.Count() > 1 ? keyValue[1].Trim() : "";

            // A standalone if, not part of the chain below: after the rename, DATA_LINK_TIMEOUT
            // matches none of the later prefixes, so the pair goes straight to the ordering step.
            // Example: "TIMEOUT=500" becomes "DATA_LINK_TIMEOUT=500 ms" at position 5.
            if (key.StartsWith("TIMEOUT"))
            {
                key = "DATA_LINK_TIMEOUT";

                int iValue = 0;
                if (!int.TryParse(value, out iValue))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    value += " ms";

                kvp = key + "=" + value;
            }

            // Example: "KEEP_ALIVE_TIMEOUT=30" becomes "KEEP_ALIVE_TIMEOUT=30 s" at position 6;
            // text that is not an integer becomes "Invalid" and sets the flag.
            if (key.StartsWith("KEEP_ALIVE_TIMEOUT"))
            {
                int iValue = 0;
                if (!int.TryParse(value, out iValue))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                    value += " s";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("MASTER1_IP_ADDR"))
            {
                // The master address and port branches only rename the key; their values are
                // passed on unchecked, at positions 10 to 15.
                key = "Master_1_IP_Address";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("MASTER2_IP_ADDR"))
            {
                key = "Master_2_IP_Address";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("MASTER3_IP_ADDR"))
            {
                key = "Master_3_IP_Address";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("PORT1"))
            {
                key = "Master_1_Port_Address";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("PORT2"))
            {
                key = "Master_2_Port_Address";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("PORT3"))
            {
                key = "Master_3_Port_Address";

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("ADDR"))
            {
                // A key "ADDR" becomes IED_ADDR at position 1; a longer key with the same prefix,
                // such as "ADDRESS", becomes "IED_ADDRESS" and, not being listed, also lands at
                // position 1.
                key = "IED_" + key;

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("PARITY"))
            {
                long iValue = 0;
                // Numbers outside 1 to 3 keep their digits; text that is not a number becomes
                // "Invalid" and sets the flag. Example: "PARITY=3" becomes "PARITY=Even" at
                // position 4.
                if (long.TryParse(value, out iValue))
                {
                    switch (int.Parse(value))
                    {
                        case 1:
                            value = "None";
                            break;
                        case 2:
                            value = "Odd";
                            break;
                        case 3:
                            value = "Even";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    value = "Invalid";
                    Invalid = true;
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("MODE"))
            {
                long iValue = 0;
                if (long.TryParse(value, out iValue))
                {
                    // Codes 1 to 5 map to protocol names and other numbers keep their digits;
                    // example: "MODE=2" becomes "MODE=Modbus RTU" at position 2.
                    switch (int.Parse(value))
                    {
                        case 1:
                            value = "Modbus ASCII";
                            break;
                        case 2:
                            value = "Modbus RTU";
                            break;
                        case 3:
                            value = "DNP3 Level2";
                            break;
                        case 4:
                            value = "DNP3 Level2 - TCP";
                            break;
                        case 5:
                            value = "DNP3 Level2 - UDP";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    value = "Invalid";
                    Invalid = true;
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("UDP_RESPONSE"))
            {
                long iValue = 0;
                if (long.TryParse(value, out iValue))
                {
                    // Only 0 and 1 are mapped; other numbers keep their digits, at position 7.
                    switch (int.Parse(value))
                    {
                        case 0:
                            value = "Configured Port";
                            break;
                        case 1:
                            value = "Source Port of Request";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    value = "Invalid";
                    Invalid = true;
                }

                kvp = key + "=" + value;
            }
            else if (key.StartsWith("CONN_BASED_ON"))
            {
                long iValue = 0;
                if (long.TryParse(value, out iValue))
                {
                    // Only 0 and 1 are mapped; other numbers keep their digits, at position 9.
                    switch (int.Parse(value))
                    {
                        case 0:
                            value = "IP Address";
                            break;
                        case 1:
                            value = "Port Number";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    value = "Invalid";
                    Invalid = true;
                }

                kvp = key + "=" + value;
            }

            // determine the order the key-value pairs will appear in
            if (!paramNoDisplayList.ContainsKey(key))
            {
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
