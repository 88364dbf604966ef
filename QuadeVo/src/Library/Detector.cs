/*
 * Holds one detector's threshold, delay and a list of 0/1 flags, and writes them as attributes of
 * an XML element. The flag list is positional: entries 0 to 5 are the actions named by the Action
 * enum, entries 6 and 7 encode the priority, and entries 8 to 10 the alarm contact, which
 * getPriority and getContact decode. FormatXml builds a caption through Device.saAlias and emits
 * the limit and delay when set. It then writes either the decoded flags or "Invalid" for each of
 * them when flagInvaild is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
    public class Detector
    {
        /// <summary>
        /// Each value is the bsFlags index of that action, matching the Enable through CrossTrigger
        /// attributes written in FormatXml.
        /// </summary>
        public enum Action
        {
            ENABLE = 0,
            FAULT,
            SWING,
            LOG,
            NOTIFY,
            TRIGGER
        }
        public string sName;
        public string fThreshold;
        /// <summary>
        /// Kept as text; "-1" means no delay and suppresses the Delay attribute.
        /// </summary>
        public string iDelay;
        public int iPriority;
        public List<int> bsFlags = new List<int>();
        public bool flagInvaild = false;

        public Detector(string name)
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
        /// Needs at least 8 flags, else returns 0. Entry 7 is the high bit, so flags 6=1 and 7=1
        /// give 3.
        /// </summary>
        public int getPriority()
        {
            if (bsFlags.Count <= 7) return 0;
            else
                return (bsFlags[7] * 2 + bsFlags[6]);
        }

        /// <summary>
        /// Needs at least 11 flags, else returns 0. Entries 10, 9 and 8 form a 3-bit number, so
        /// 8=1, 9=0, 10=1 give 5.
        /// </summary>
        public int getContact()
        {
            if (bsFlags.Count <= 10) return 0;
            else
                return (bsFlags[10] * 4 + bsFlags[9] * 2 + bsFlags[8]);
        }

        /// <summary>
        /// Indexes bsFlags directly, so a list too short for the index throws
        /// ArgumentOutOfRangeException. Only a value of exactly 1 counts as true.
        /// </summary>
        public bool getAction(Detector.Action index)
        {
            if (bsFlags[(int)index] != 1)
                return false;
            return true;
        }

        public void FormatXml(XmlElement e)
        {
            e.SetAttribute("Name", sName);

            string caption = "";

            // A whole-name alias wins. Otherwise each underscore-separated part is aliased or
            // title-cased and joined with spaces, so ACTIVE_State_VI with no aliases becomes
            // "Active State Vi".
            if(Device.saAlias.Property.ContainsKey(sName))
            {
                caption = Device.saAlias.Property[sName].ToString();
            }
            else
            {
                string[] strSplit = sName.Split("_");
                if (strSplit.Count() > 1)
                {
                    foreach (string str in strSplit)
                    {
                        if (caption?.Length > 0)
                            caption += " " + (Device.saAlias.Property.ContainsKey(str) ? Device.saAlias.Property[str].ToString() : ToTitleCase(str));
                        else
                            caption = (Device.saAlias.Property.ContainsKey(str) ? Device.saAlias.Property[str].ToString() : ToTitleCase(str));
                    }
                }
                else
                    caption = ToTitleCase(sName);
            }

            e.SetAttribute("Caption", caption);

            string threshold = getThreshold();

            if (!string.IsNullOrEmpty(threshold))
                e.SetAttribute("Limit", threshold);

            string delay = getDelay();

            // "Invalid" is written unchanged, and any other set value gets " Sec" appended; for
            // example, "0.5" becomes "0.5 Sec".
            if (delay != "-1")
                if (delay != "Invalid")
                    e.SetAttribute("Delay", delay + " Sec");
                else
                    e.SetAttribute("Delay", delay);

            if (!flagInvaild)
            {
                if (bsFlags.Count > 11 && sName == "ACTIVE_State_VI")
                    e.SetAttribute("RecordDigitalChannel", bsFlags[11] == 1 ? "True" : "False");

                // The six action attributes need at least six flags. Priority and AlarmContact are
                // written regardless and show 0 when the list is too short.
                if (bsFlags.Count > 5)
                {
                    e.SetAttribute("Enable", bsFlags[0] == 1 ? "True" : "False");
                    e.SetAttribute("Fault", bsFlags[1] == 1 ? "True" : "False");
                    e.SetAttribute("Swing", bsFlags[2] == 1 ? "True" : "False");
                    e.SetAttribute("Log", bsFlags[3] == 1 ? "True" : "False");
                    e.SetAttribute("Notify", bsFlags[4] == 1 ? "True" : "False");
                    e.SetAttribute("CrossTrigger", bsFlags[5] == 1 ? "True" : "False");
                }


                int priority = getPriority();

                e.SetAttribute("Priority", priority.ToString());

                int contact = getContact();

                // The contact number is looked up as a string in Device.saAlam, falling back to
                // the number itself.
                e.SetAttribute("AlarmContact", Device.saAlam.Property.ContainsKey(contact.ToString()) ? Device.saAlam.Property[contact.ToString()].ToString() : contact.ToString());
            }
            else
            {
                e.SetAttribute("Enable", "Invalid");
                e.SetAttribute("Fault", "Invalid");
                e.SetAttribute("Swing", "Invalid");
                e.SetAttribute("Log", "Invalid");
                e.SetAttribute("Notify", "Invalid");
                e.SetAttribute("CrossTrigger", "Invalid");
                e.SetAttribute("Priority", "Invalid");
                e.SetAttribute("AlarmContact", "Invalid");
            }
        }

        private string ToTitleCase(string input)
        {
            // Lower-casing first matters because TextInfo.ToTitleCase leaves all-upper words
            // unchanged. The result follows the current thread culture.
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
    }
}
