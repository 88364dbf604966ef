/*
 * Holds one detector's threshold, delay and packed flag bits, which AnalogInput.ParseKVP fills in,
 * and writes them as attributes of a Detector XML element. The flag list is bit-indexed: bits 0 to
 * 5 are the actions named in Action, bits 6 and 7 the priority, bits 8 to 10 the alarm contact,
 * and bit 11 a digital-recording switch. Captions and contact labels are looked up in Device alias
 * tables, falling back to title-cased text or the raw number.
 */
using System.Xml;

namespace FileHandlerService.Library
{
    public class Detector
    {
        /// <summary>
        /// Values are bit positions in bsFlags, not flag masks.
        /// </summary>
        public enum Action
        {
            ENABLE = 0,
            FAULT = 1,
            SWING = 2,
            LOG = 3,
            NOTIFY = 4,
            TRIGGER = 5
        }

        public string sName;
        public string fThreshold;
        /// <summary>
        /// "-1" means no delay was parsed, and FormatXml then leaves out the Delay attribute;
        /// "Invalid" marks a delay that could not be parsed.
        /// </summary>
        public string iDelay;
        public int iPriority;
        public bool flagInvaild;
        /// <summary>
        /// Bit values, least significant first; the list is empty until a flags setting is parsed
        /// and holds 32 entries after.
        /// </summary>
        public List<int> bsFlags = new();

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

        public int getPriority()
        {
            // Two-bit priority from bits 7 and 6; e.g. flags value 449 (binary 111000001) sets
            // both, giving 3. Fewer than eight bits gives 0.
            return bsFlags.Count > 7 ? bsFlags[7] * 2 + bsFlags[6] : 0;
        }

        public int getContact()
        {
            // Three-bit contact from bits 10, 9 and 8; with flags value 449 only bit 8 is set, so
            // the contact is 1.
            return bsFlags.Count > 10 ? bsFlags[10] * 4 + bsFlags[9] * 2 + bsFlags[8] : 0;
        }

        public bool getAction(Action index)
        {
            // Requires bsFlags to contain the index; an empty list throws.
            return (bsFlags[(int)index] == 1);
        }

        public void FormatXml(XmlElement e)
        {
            e.SetAttribute("Name", sName);

            string _caption = "";
            // The whole name is looked up first; otherwise each underscore-separated part is
            // aliased or title-cased and the parts are joined with spaces, so "H_MAG" without
            // aliases becomes "H Mag".
            if (Device.saAlias.Property.ContainsKey(sName))
            {
                _caption = Device.saAlias.Property[sName].ToString();
            }
            else
            {
                string[] tmp = sName.Split("_");
                if (tmp.Count() > 1)
                {
                    foreach (string str in tmp)
                    {
                        if (_caption.Length > 0)
                        {
                            _caption = _caption + " " + (Device.saAlias.Property.ContainsKey(str) ? Device.saAlias.Property[str].ToString() : ToTitleCase(str));
                        }
                        else
                        {
                            _caption = Device.saAlias.Property.ContainsKey(str) ? Device.saAlias.Property[str].ToString() : ToTitleCase(str);
                        }
                    }
                }
                else
                {
                    _caption = ToTitleCase(sName);
                }
            }

            e.SetAttribute("Caption", _caption);

            string sThreshold = getThreshold();
            if (!string.IsNullOrEmpty(sThreshold))
            {
                e.SetAttribute("Limit", sThreshold);
            }

            string _Delay = getDelay();
            if (_Delay != "-1")
            {
                if (_Delay != "Invalid")
                {
                    e.SetAttribute("Delay", _Delay + " Sec");
                }
                else
                {
                    e.SetAttribute("Delay", _Delay);
                }
            }
            #region Invaild
            // A flags value that could not be parsed sets every flag attribute to "Invalid" and
            // stops before the bit-derived values are written.
            if (flagInvaild == true)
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
            #endregion

            // Bit 11 is reported only for the ACTIVE_State_VI detector.
            if (bsFlags.Count > 11 && sName == "ACTIVE_State_VI")
            {
                e.SetAttribute("RecordDigitalChannel", bsFlags[11] == 1 ? "True" : "False");
            }

            #region Priority, Contact

            // The six action attributes need at least six bits; when no flags were parsed they are
            // left out, while Priority and AlarmContact are still written as 0.
            if (bsFlags.Count > 5)
            {
                e.SetAttribute("Enable", bsFlags[(int)Action.ENABLE] == 1 ? "True" : "False");
                e.SetAttribute("Fault", bsFlags[(int)Action.FAULT] == 1 ? "True" : "False");
                e.SetAttribute("Swing", bsFlags[(int)Action.SWING] == 1 ? "True" : "False");
                e.SetAttribute("Log", bsFlags[(int)Action.LOG] == 1 ? "True" : "False");
                e.SetAttribute("Notify", bsFlags[(int)Action.NOTIFY] == 1 ? "True" : "False");
                e.SetAttribute("CrossTrigger", bsFlags[(int)Action.TRIGGER] == 1 ? "True" : "False");
            }

            int _Priority = getPriority();
            string _Priority_str = _Priority.ToString();
            e.SetAttribute("Priority", _Priority_str);

            int _Contact = getContact();
            string _Contact_str = _Contact.ToString();
            // The contact number is replaced by its label when the lookup holds that number as a
            // string key.
            e.SetAttribute("AlarmContact", Device.saAlam.Property.ContainsKey(_Contact_str) ? Device.saAlam.Property[_Contact_str].ToString() : _Contact_str);

            #endregion Priority, Contact
        }

        private string ToTitleCase(string input)
        {
            // Lower-casing first makes all-caps parts such as "MAG" come out as "Mag"; the current
            // thread's culture drives the casing.
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
    }
}
