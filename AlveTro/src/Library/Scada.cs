/*
 * Maps the KEY=VALUE lines of a SCADA communication block to display entries. Timeout values get
 * units, master IP and port keys are renamed to per-master names, ADDR gets an IED_ prefix, and
 * numeric codes for parity, protocol mode, UDP response and connection basis become words.
 * Matching is by key prefix, and the final key selects the sequence from paramList, which the
 * constructor fills before any parsing. Values that fail to parse show as Invalid and flag the
 * object, and unmatched keys pass to SettingObject.ParseKVP unchanged.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace AlveTro.Library
{
    /// <summary>
    /// Scada Setting - Device profile Class
    /// </summary>
    public class Scada : SettingObject
    {
        /// <summary>
        /// Display order 1 to 15 by final key; BAUDRATE and NUM_OF_MASTERS keep their raw names and
        /// values and are only ordered.
        /// </summary>
        public Dictionary<string, int> paramList = new();

        /// <summary>
        /// Empty for this class, so no key is dropped.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();

        public void AddParamList()
        {
            int i = 0;
            paramList.Add("IED_ADDR", ++i);
            paramList.Add("MODE", ++i);
            paramList.Add("BAUDRATE", ++i);
            paramList.Add("PARITY", ++i);
            paramList.Add("DATA_LINK_TIMEOUT", ++i);
            paramList.Add("KEEP_ALIVE_TIMEOUT", ++i);
            paramList.Add("UDP_RESPONSE", ++i);
            paramList.Add("NUM_OF_MASTERS", ++i);
            paramList.Add("CONN_BASED_ON", ++i);
            paramList.Add("Master_1_IP_Address", ++i);
            paramList.Add("Master_1_Port_Address", ++i);
            paramList.Add("Master_2_IP_Address", ++i);
            paramList.Add("Master_2_Port_Address", ++i);
            paramList.Add("Master_3_IP_Address", ++i);
            paramList.Add("Master_3_Port_Address", ++i);
        }

        public void ParamNoDisplayList()
        {
        }
        #region Constructor
        public Scada(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        #endregion


        /// <summary>
        /// Parse Key value pair to add in list
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="seq"></param>
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // The value is the text after the first '=' up to any second '='; no '=' leaves it
            // empty.
            string[] array = kvp.Split('=');
            var key = array[0].Trim();
            var value = array.Count() > 1 ? array[1].Trim() : "";

            // A separate if, not part of the chain below: the renamed DATA_LINK_TIMEOUT matches
            // none of the later prefixes, so it passes on to storage. For example, "TIMEOUT=500"
            // becomes "DATA_LINK_TIMEOUT=500 ms" at sequence 5.
            if (key.StartsWith("TIMEOUT"))
            {
                key = "DATA_LINK_TIMEOUT";

                var n = 0;

                if (!int.TryParse(value, out n))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value += " ms";
                }

                kvp = key + "=" + value;
            }

            // Seconds here, against milliseconds for the data-link timeout, so "30" becomes "30 s"
            // at sequence 6.
            if (key.StartsWith("KEEP_ALIVE_TIMEOUT"))
            {
                var n = 0;

                if (!int.TryParse(value, out n))
                {
                    value = "Invalid";
                    Invalid = true;
                }
                else
                {
                    value += " s";
                }
                kvp = key + "=" + value;
            }
            else if (key.StartsWith("MASTER1_IP_ADDR"))
            {
                // The three master IP keys are renamed to the paramList names, keeping the value
                // text as it is.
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
                // Prefix match, so any key starting with PORT1, PORT2 or PORT3 is taken as that
                // master's port.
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
                // ADDR becomes IED_ADDR, the first entry; any key beginning with ADDR is prefixed
                // the same way.
                key = "IED_" + key;
                kvp = key + "=" + value;
            }
            else if (key.StartsWith("PARITY"))
            {
                long lConnMedium = 0;

                // Only codes 1 to 3 get a name; other whole numbers stay as digits, and
                // non-numeric text shows as Invalid.
                if (long.TryParse(value, out lConnMedium))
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
                long lConnMedium = 0;

                if (long.TryParse(value, out lConnMedium))
                {
                    // Codes 1 to 5 name the protocol, so "4" gives DNP3 Level2 - TCP; other
                    // numbers are left as they are.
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
                long lUDPRespOpt = 0;

                if (long.TryParse(value, out lUDPRespOpt))
                {
                    // 0 and 1 get names; other numbers stay unchanged.
                    switch (int.Parse(value))
                    {
                        case 0:
                            value = "Configured Port";
                            break;
                        case 1:
                            value = "Source Port of Request";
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
                long lConnBasedOn = 0;

                if (long.TryParse(value, out lConnBasedOn))
                {
                    // 0 is IP Address and 1 is Port Number; other numbers stay as digits.
                    switch (int.Parse(value))
                    {
                        case 0:
                            value = "IP Address";
                            break;
                        case 1:
                            value = "Port Number";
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


            if (!paramNoDisplayList.ContainsKey(key))
            {
                // Lookup by the final key, so renamed keys such as Master_2_Port_Address get their
                // place (13), while unknown keys get 1.
                seq = paramList.ContainsKey(key) ? paramList[key] : 1;


                base.ParseKVP(kvp, seq);
            }
        }

        /// <summary>
        /// Format xml of setting passed in parameter
        /// </summary>
        /// <param name="e"></param>
        public override void FormatXml(XmlElement e)
        {
            // The base builds captions by splitting names on '_' and title-casing each part unless
            // an alias exists, so Master_1_IP_Address shows as "Master 1 Ip Address" without
            // aliases.
            base.FormatXml(e);
        }
    }
}
