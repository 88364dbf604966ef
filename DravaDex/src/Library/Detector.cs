/*
 * Holds one detector's threshold, delay and list of 0/1 flags, and writes them as attributes of an
 * XML element. In the flag list, indexes 0 to 5 are action switches, 6 and 7 a priority, 8 to 10
 * an alarm contact number and 11 a recording switch. FormatXml builds a caption from the alias
 * tables on Device and reads each flag group only when enough entries are present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DravaDex.ExtensionMethods;
using System.Xml;

namespace DravaDex.Library
{
    public class Detector
    {
        public string sName;
        /// <summary>
        /// Threshold and delay are kept as text; an empty threshold is not written.
        /// </summary>
        public string fThreshold;
        /// <summary>
        /// "-1" marks an unset delay, which FormatXml does not write.
        /// </summary>
        public string iDelay;
        public int iPriority;
        /// <summary>
        /// Flags indexed as described above; nothing in this class fills the list.
        /// </summary>
        public List<int> bsFlags = new List<int>();
        /// <summary>
        /// When set, every action, priority and contact attribute is written as "Invalid".
        /// </summary>
        public bool flagInvaild;
        public Detector( string name)
        {
            sName = name;
            fThreshold = "";
            iDelay = "-1";
            iPriority = 0;
        }
        public string getThreshold()
        {
            return fThreshold;
        }

        public string getDelay()
        {
            return iDelay;
        }

        /// <summary>
        /// flags[7] is the high bit and flags[6] the low bit, giving 0 to 3; fewer than eight flags
        /// give 0.
        /// </summary>
        public int getPriority()
        {
            if (bsFlags.Count <= 7)
            {
                return 0;
            }
            return (bsFlags[7] * 2) + bsFlags[6];
        }

        /// <summary>
        /// Three bits give 0 to 7: flags 8, 9 and 10 of 1, 0 and 1 give 4 + 0 + 1 = 5. Fewer than
        /// eleven flags give 0.
        /// </summary>
        public int getContact()
        {
            if (bsFlags.Count <= 10)
            {
                return 0;
            }
            return (bsFlags[10] * 4) + (bsFlags[9] * 2) + bsFlags[8];
        }

        /// <summary>
        /// Each value is the index of its flag, 0 to 5.
        /// </summary>
        public enum Action { ENABLE = 0, FAULT, SWING, LOG, NOTIFY, TRIGGER };
        /// <summary>
        /// Needs more flags than the index; only an exact 1 counts as true.
        /// </summary>
        public bool getAction(Action index)
        {
            if (bsFlags[(int)index] != 1)
            {
                return false;
            }
            return true;
        }

        public void FormatXml(XmlElement e)
        {
            e.SetAttribute("Name", sName);

            string result = "";
            // An alias for the whole name wins; otherwise each underscore part is aliased or
            // title-cased, so "ACTIVE_State_VI" with no aliases becomes "Active State Vi".
            if (Device.saAlias.Property.ContainsKey(sName))
            {
                result = Device.saAlias.Property[sName].ToString();
            }
            else
            {
                string[] aValue = sName.Split("_");
                if (aValue.Count() > 1)
                {
                    foreach (string str in aValue)
                    {
                        if (result?.Length > 0)
                        {
                            result += " " + (Device.saAlias.Property.ContainsKey(str) ?
                                Device.saAlias.Property[str].ToString() : ToTitleCase(str));
                        }
                        else
                        {
                            result = (Device.saAlias.Property.ContainsKey(str) ? Device.saAlias.Property[str].ToString() : ToTitleCase(str));
                        }
                    }
                }
                else
                {
                    result = ToTitleCase(sName);
                }

            }
            e.SetAttribute("Caption", result);


            string threshold = getThreshold();
            if (!string.IsNullOrEmpty(threshold))
            {
                e.SetAttribute("Limit", threshold);
            }
            string delay = getDelay();
            // A real delay gets " Sec", while "Invalid" is written bare.
            if (delay != "-1")
            {
                if (delay != "Invalid")
                    e.SetAttribute("Delay", delay + " Sec");
                else
                    e.SetAttribute("Delay", delay);
            }
            if (flagInvaild)
            {
                e.SetAttribute("Enable", "Invalid");
                e.SetAttribute("Fault", "Invalid");
                e.SetAttribute("Swing", "Invalid");
                e.SetAttribute("Log", "Invalid");
                e.SetAttribute("Notify", "Invalid");
                e.SetAttribute("CrossTrigger", "Invalid");

               e.SetAttribute("Priority", "Invalid");
               e.SetAttribute("AlarmContact", "Invalid");

                return;
            }
            else
            {
                // RecordDigitalChannel is written only for this one detector name, and only with
                // at least twelve flags.
                if (bsFlags.Count > 11 && sName == "ACTIVE_State_VI")
                {
                    e.SetAttribute("RecordDigitalChannel", bsFlags[11] == 1 ? "True" : "False");
                }

                if (bsFlags.Count > 5)
                {
                    e.SetAttribute("Enable", bsFlags[0] == 1 ? "True" : "False");
                    e.SetAttribute("Fault", bsFlags[1] == 1 ? "True" : "False");
                    e.SetAttribute("Swing", bsFlags[2] == 1 ? "True" : "False");
                    e.SetAttribute("Log", bsFlags[3] == 1 ? "True" : "False");
                    e.SetAttribute("Notify", bsFlags[4] == 1 ? "True" : "False");
                    e.SetAttribute("CrossTrigger", bsFlags[5] == 1 ? "True" : "False");
                }

                int iNumber = getPriority();
                e.SetAttribute("Priority", iNumber.ToString());
                iNumber = getContact();
                string sContact = iNumber.ToString();

                // The contact number is looked up as a string key in Device.saAlam, and the number
                // itself is written when there is no entry.
                e.SetAttribute("AlarmContact", Device.saAlam.Property.ContainsKey(sContact) ? Device.saAlam.Property[sContact].ToString() : sContact);

            }
        }

        /// <summary>
        /// Lowercasing first matters because TextInfo.ToTitleCase leaves all-uppercase words
        /// unchanged; the result follows the current thread's culture.
        /// </summary>
        private string ToTitleCase(string input)
        {
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }

    }
}
