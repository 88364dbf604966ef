/*
 * Converts the KEY=VALUE lines of a relay's general settings into display entries and, on the way,
 * fills shared members of Device. DEVICE_SERNUM sets Device.FileType and the base frequency, and
 * SETTINGS_VERS and IO_MODEL read that FileType, so the serial-number line must be parsed before
 * them to get the right channel info and IO labels. Numeric codes become units or words. LOAD_DATE
 * is swapped for a File Name entry holding the constructor's file name, and keys in
 * paramNoDisplayList are dropped. Any exception is written to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;
using AlveTro.Library;

namespace AlveTro.Library
{
    /// <summary>
    /// Relay Settings - Settings class
    /// </summary>
    public class Relay : SettingObject
    {
        #region Constructor
        /// <summary>
        /// Display order for kept keys, 1 to 15; unlisted keys such as SERIAL_NUM or SAMPLE_RATE
        /// get sequence 1.
        /// </summary>
        public Dictionary<string, int> paramList = new();

        /// <summary>
        /// LOAD_DATE, IEDTYPE and NUM_BANKS never become entries; only ContainsKey is checked, so
        /// the numbers stored with them are not read.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new();

        /// <summary>
        /// File name reported in place of LOAD_DATE; set once by the constructor.
        /// </summary>
        private string sFileName = "";

        /// <summary>
        /// Add parameters in list
        /// </summary>
        public void AddParamList()
        {
            int i = 0;
            paramList.Add("SETTINGS_VERS", ++i);
            paramList.Add("IGNORE_SERNUM", ++i);
            paramList.Add("DEVICE_SERNUM", ++i);
            paramList.Add("UNITID", ++i);
            paramList.Add("CT_FORMAT", ++i);
            paramList.Add("FREQ", ++i);
            paramList.Add("AI_MODEL", ++i);
            paramList.Add("IO_MODEL", ++i);
            paramList.Add("COMMENTS", ++i);
            paramList.Add("SETTINGS_NAME", ++i);
            paramList.Add("SETTINGS_DATE", ++i);
            paramList.Add("STATIONNAME", ++i);
            paramList.Add("STATIONNUMBER", ++i);
            paramList.Add("LOCATION", ++i);
            paramList.Add("BANK", ++i);
        }

        /// <summary>
        /// Add parameters in list those is not for displaying
        /// </summary>
        public void ParamNoDisplayList()
        {
            paramNoDisplayList.Add("LOAD_DATE", 1);
            paramNoDisplayList.Add("IEDTYPE", 2);
            paramNoDisplayList.Add("NUM_BANKS", 3);
        }

        public Relay(string name, string fileName, int id = 1) : base(name, id)
        {
            // Stored before the lists are built; ParseKVP reads it when LOAD_DATE arrives.
            sFileName = fileName;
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
            try
            {
                // Only the text between the first and second '=' becomes the value; with no '=',
                // the value is empty.
                string[] array = kvp.Split('=');
                var key = array[0].Trim();
                var value = array.Count() > 1 ? array[1].Trim() : "";

                if (key == "SYSTEM_FREQUENCY")
                {
                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        value += " Hz";
                    }

                    kvp = key + "=" + value;
                }
                else if (key == ("SAMPLE_RATE") || key == "SAMPLE_RATE_HS")
                {
                    // Both sample-rate keys are stored under SAMPLE_RATE, so a file with both
                    // yields two entries of the same name, each at sequence 1.
                    key = "SAMPLE_RATE";

                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        value += " Samples/Cycle";
                    }

                    kvp = key + "=" + value;
                }
                else if (key == "LOAD_DATE")
                {
                    // Added straight to cProperties without base.ParseKVP; LOAD_DATE itself is
                    // then filtered out by paramNoDisplayList, so its date value never shows.
                    cProperties.Add(new ParamInfo
                    {
                        Name = "File Name",
                        Value = sFileName
                    });
                }
                else if (key == "DEVICE_SERNUM")
                {
                    // Dash-separated segments: with more than 6, segment index 5 is the base
                    // frequency, so "A-4500-B-C-D-50-E" gives 50 and file type 4500. With 6 or
                    // fewer the frequency is 60, and a non-numeric segment 5 makes int.Parse
                    // throw.
                    string[] array1 = value.Split('-');

                    Device.iBaseFrequency = array1.Length > 6 ? int.Parse(array1[5]) : 60;
                    // FileType only changes when there are at least 3 segments; otherwise it keeps
                    // the value from earlier parsing.
                    if (array1.Length > 2)
                    {
                        Device.FileType = array1[1].Trim();
                    }
                }
                else if (key == "SERIAL_NUM")
                {
                    Device.SerialNo = value;
                }
                else if (key == "SETTINGS_VERS")
                {
                    Device.FileVersion = value;
                    // Uses whatever FileType is set at this point, so it depends on DEVICE_SERNUM
                    // having been parsed first.
                    Device.UpdateChannelInfo(value, Device.FileType);
                }
                else if (key == "IGNORE_SERNUM")
                {
                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Matches the text, not the parsed number: "01" passes TryParse but falls
                        // to the default, No.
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
                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Unknown codes fall back to 1A, so "3" shows as 1A.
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
                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Labels depend on the file type from DEVICE_SERNUM; an unknown file type
                        // or code leaves the number as it was.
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

                            }
                        }
                    }
                    kvp = key + "=" + value;
                }
                else if (key == "AI_MODEL")
                {
                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        // Only code 1 has a label; other integers stay as numbers.
                        if (value == "1")
                        {
                            value = "11CT and 7PT";
                        }
                    }
                    kvp = key + "=" + value;
                }
                else if (key == "FREQ")
                {
                    var n = 0;

                    if (!int.TryParse(value, out n))
                    {
                        value = "Invalid";
                        Invalid = true;
                    }
                    else
                    {
                        value += " Hz";
                    }
                    kvp = key + "=" + value;
                }

                // DEVICE_SERNUM, SERIAL_NUM and SETTINGS_VERS reach this point unchanged, so their
                // raw values are shown as well.
                if (!paramNoDisplayList.ContainsKey(key))
                {
                    seq = paramList.ContainsKey(key) ? paramList[key] : 1;

                
                    base.ParseKVP(kvp, seq);
                }

            }
            catch (Exception ex)
            {
                // Logs the message, inner exception and stack trace, then rethrows with the
                // original stack, so the caller still sees the failure.
                Console.Write( $"{ex.Message} {ex.InnerException} {ex.StackTrace}");
                throw;
            }


        }

        /// <summary>
        /// Format xml of setting passed in parameter
        /// </summary>
        /// <param name="e"></param>
        public override void FormatXml(XmlElement e)
        {
           // Writes ID, Name and one param element per stored entry in the order they were added;
           // Sequence is written as an attribute, not used to sort.
           base.FormatXml(e);
        }
    }
}
