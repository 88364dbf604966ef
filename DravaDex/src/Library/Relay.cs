/*
 * Interprets the general relay settings lines. Each "KEY=value" line passed to ParseKVP is renamed
 * or decoded into readable text, and some keys also write shared Device state as well as being
 * displayed. DEVICE_SERNUM sets Device.FileType and Device.iBaseFrequency, SETTINGS_VERS sets
 * Device.FileVersion, and IO_MODEL decoding reads FileType, so the order of lines in the input
 * changes the results. Visible lines go to SettingObject.ParseKVP with a position from paramList.
 * LOAD_DATE and STATION_END are withheld, and LOAD_DATE is replaced by a "File Name" property
 * built from the name given to the constructor.
 */
using System.Xml;

namespace DravaDex.Library
{
    public class Relay : SettingObject
    {
        /// <summary>
        /// Set once by the constructor; shown as the "File Name" property when a LOAD_DATE line is
        /// parsed.
        /// </summary>
        private string sFileName = "";
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public Relay(string name, string fileName, int id = 1) : base(name, id)
        {
            sFileName = fileName;
            AddParamList();
            ParamNoDisplayList();
        }

        /// <summary>
        /// Display positions 1 to 16 follow add order; Dictionary.Add throws on a repeated key, so
        /// each name may appear only once.
        /// </summary>
        public void AddParamList()
        {
            int param = 0;
            paramList.Add("SETTINGS_VERS", ++param);
            paramList.Add("IGNORE_SERNUM", ++param);
            paramList.Add("DEVICE_SERNUM", ++param);
            paramList.Add("UNITID", ++param);
            paramList.Add("CT_FORMAT", ++param);
            paramList.Add("FREQ", ++param);
            paramList.Add("AI_MODEL", ++param);
            paramList.Add("IO_MODEL", ++param);
            paramList.Add("COMMENTS", ++param);
            paramList.Add("SETTINGS_NAME", ++param);
            paramList.Add("SETTINGS_DATE", ++param);
            paramList.Add("STATIONNAME", ++param);
            paramList.Add("STATIONNUMBER", ++param);
            paramList.Add("LOCATION", ++param);
            paramList.Add("ID_LINE", ++param);
            paramList.Add("NET_CARD", ++param);
        }
        /// <summary>
        /// Keys listed here are never passed to the base class, whatever their value.
        /// </summary>
        public void ParamNoDisplayList()
        {
            paramNoDisplayList.Add("LOAD_DATE", 1);
            paramNoDisplayList.Add("STATION_END", 2);
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            try
            {
                string[] keyValue = kvp.Split('=');

                string key = keyValue[0].Trim();
                // Anything after a second '=' is dropped, and a line with no '=' gives an empty
                // value.
                string value = keyValue.Count() > 1 ? keyValue[1].Trim() : "";

                // SYSTEM_FREQUENCY keeps its key and gets " Hz" appended, e.g. "50" becomes "50
                // Hz".
                if (key == "SYSTEM_FREQUENCY")
                {
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                        value += " Hz";

                    kvp = key + "=" + value;
                }
                else if (key == "SAMPLE_RATE" || key == "SAMPLE_RATE_HS")
                {
                    key = "SAMPLE_RATE";
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                        value += " Samples/Cycle";

                    kvp = key + "=" + value;
                }
                else if (key == "LOAD_DATE")
                {
                    // Only the file name is recorded; the load date itself stays hidden because
                    // LOAD_DATE is in paramNoDisplayList.
                    cProperties.Add(new ParamInfo { Name = "File Name", Value = sFileName });
                }
                else if (key == "DEVICE_SERNUM")
                {
                    string[] ser = value.Split('-');

                    // The value is split on '-'. With seven or more parts the sixth part is the
                    // base frequency, otherwise 60; for "a-4500-b-c-d-50-e" that gives 50 and
                    // FileType "4500". A non-numeric sixth part makes int.Parse throw, which the
                    // catch below logs and rethrows.
                    Device.iBaseFrequency = ser.Length > 6 ? int.Parse(ser[5]) : 60;

                    // With fewer than three parts, FileType keeps its earlier value.
                    if (ser.Length > 2)
                    {
                        Device.FileType = ser[1].Trim();
                    }
                }
                else if (key == "SERIAL_NUM")
                {
                    // Stored on Device and also displayed, at position 1 since SERIAL_NUM is not
                    // in paramList.
                    Device.SerialNo = value;
                }
                else if (key == "SETTINGS_VERS")
                {
                    // UpdateChannelInfo receives the FileType from whichever DEVICE_SERNUM line
                    // came before. Record-length objects built after this point read FileVersion
                    // to decide whether Prefault_Time is shown.
                    Device.FileVersion = value;

                    Device.UpdateChannelInfo(value, Device.FileType);
                }
                else if (key == "IGNORE_SERNUM")
                {
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // The switch compares text, so an integer written differently, such as
                        // "01", falls to the default "No".
                        switch (value)
                        {
                            case "0":
                                value = "No";
                                break;
                            case "1":
                                value = "Yes";
                                break;
                            default:
                                value = "No";
                                break;
                        }
                    }
                    kvp = key + "=" + value;
                }
                else if (key == "CT_FORMAT")
                {
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only "2" means 5A; every other integer, including "01" or "5", shows as
                        // 1A.
                        switch (value)
                        {
                            case "1":
                                value = "1A";
                                break;
                            case "2":
                                value = "5A";
                                break;
                            default:
                                value = "1A";
                                break;
                        }
                    }
                    kvp = key + "=" + value;
                }
                else if (key == "IO_MODEL")
                {

                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {

                        // Decoding depends on the FileType read from DEVICE_SERNUM; for other file
                        // types or unknown codes the numeric text is shown unchanged.
                        if (Device.FileType == "4500")
                        {
                            switch (value)
                            {
                                case "1":
                                    value = "24DI and 32DO";
                                    break;
                                case "2":
                                    value = "16DI and 24DO";
                                    break;
                                case "3":
                                    value = "16DI and 16DO";
                                    break;
                                case "4":
                                    value = "8DI and 8DO";
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (Device.FileType == "4000")
                        {
                            switch (value)
                            {
                                case "1":
                                    value = "9DI and 14DO";
                                    break;
                                case "2":
                                    value = "20DI and 21DO";
                                    break;
                                default:
                                    break;
                            }
                        }

                    }

                    kvp = key + "=" + value;
                }
                else if (key == "AI_MODEL")
                {
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Codes other than "1" and "2" are left as their numbers.
                        switch (value)
                        {
                            case "1":
                                value = "10CT and 6PT";
                                break;
                            case "2":
                                value = "5CT and 4PT";
                                break;
                            default:
                                break;
                        }
                    }
                    kvp = key + "=" + value;
                }
                else if (key == "FREQ")
                {
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                        value += " Hz";

                    kvp = key + "=" + value;
                }
                else if (key == "LINE")
                {
                    // LINE is renamed so it sorts at ID_LINE's position 15; an empty value is the
                    // only case marked Invalid.
                    key = "ID_LINE";

                    if (string.IsNullOrEmpty(value))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }

                    kvp = key + "=" + value;
                }
                else if (key == "NET_CARD")
                {
                    int iValue = 0;
                    if (!int.TryParse(value, out iValue))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only "0" means Not Installed; any other integer shows Installed.
                        switch (value)
                        {
                            case "0":
                                value = "Not Installed";
                                break;
                            case "1":
                                value = "Installed";
                                break;
                            default:
                                value = "Installed";
                                break;
                        }
                    }
                    kvp = key + "=" + value;
                }

                // determine the order the key-value pairs will appear in
                if (!paramNoDisplayList.ContainsKey(key))
                {
                    // Keys outside paramList, such as SYSTEM_FREQUENCY or SAMPLE_RATE, all get
                    // position 1.
                    seq = paramList.ContainsKey(key) ? paramList[key] : 1;
                    base.ParseKVP(kvp, seq);
                }
            }
            catch (Exception e)
            {
                // Any exception, including a FormatException from the serial-number parse, is
                // written to the console and rethrown with its stack intact.
                Console.Write($"{e.Message} {e.InnerException} {e.StackTrace}");
                throw;
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
