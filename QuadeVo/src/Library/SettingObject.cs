/*
 * Models one settings section: ParseKVP turns each key=value line into a ParamInfo in cProperties,
 * and FormatXml later writes the section's ID and Name plus one param element per entry. Data
 * holds the section's own identity, caption and invalid flag, while cProperties holds the parsed
 * lines in parse order. Subclasses choose the sequence before calling the base ParseKVP. FormatXml
 * derives each entry's caption from Device.saAlias.Property as it writes that entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace QuadeVo.Library
{
    public class SettingObject : ISettingObject
    {
        public XmlElement pDocItem { get; set; }
        public void SetName(string name)
        {
            this.Data.Name = name;
        }
        public string GetName()
        {
            return this.Data.Name;
        }
        public void SetCaption(string caption)
        {
            this.Data.Caption = caption;
        }
        /// <summary>
        /// Returns an empty string in place of a null caption, so callers of this getter never
        /// receive null.
        /// </summary>
        public string GetCaption()
        {
            if (this.Data.Caption != null)
            {
                return this.Data.Caption;
            }
            return "";
        }

        public bool Invalid { 
            get { return this.Data.IsInvalid; }
            set { this.Data.IsInvalid = value; } 
        }

        public ParamInfo Data { get; set; } = new ParamInfo();
        public List<ParamInfo> cProperties { get; set; } = new List<ParamInfo>();

        public SettingObject(string name = "", int id = 1)
        {
            this.Data.ID = id;
            this.Data.Name = name;
        }
        public SettingObject(string name, string caption)
        {
            this.Data.Caption = caption;
            this.Data.Name = name;
        }

        /// <summary>
        /// Only the text before the first '=' and between the first and second '=' is kept. For
        /// example, "A = 5 = 6" stores Name A and Value 5, and a line with no '=' stores an empty
        /// Value.
        /// </summary>
        public virtual void ParseKVP(string kvp, int sequence = 1)
        {
            var kvps = kvp.Split("=");
            var paramNameString = kvps[0].Trim();
            var valString = kvps.Count() > 1 ? kvps[1].Trim() : "";
            this.cProperties.Add(new ParamInfo
            {
                Name = paramNameString,
                Value = valString,
                Sequence = sequence,
                // A formatter writes "Invalid" in place of a bad value or of a bad ';'-part, so the
                // entry carries the flag into the comparison.
                IsInvalid = valString.Split(';').Contains("Invalid")
            });
        }
        /// <summary>
        /// Stores the line exactly as the two-argument form does, with the same split and the same
        /// invalid check.
        /// </summary>
        public virtual void ParseKVP(string kvp, string args, int sequence = 1)
        {
            var kvps = kvp.Split("=");
            var paramNameString = kvps[0].Trim();
            var valString = kvps.Count() > 1 ? kvps[1].Trim() : "";
            
            this.cProperties.Add(new ParamInfo
            {
                Name = paramNameString,
                Value = valString,
                Sequence = sequence,
                // A formatter writes "Invalid" in place of a bad value or of a bad ';'-part, so the
                // entry carries the flag into the comparison.
                IsInvalid = valString.Split(';').Contains("Invalid")
            });
        }
        public virtual void FormatXml(XmlElement e)
        {
            var element = this;
            e.SetAttribute("ID", Convert.ToString(element.Data.ID));
            e.SetAttribute("Name", element.Data.Name);
            XmlDocument docItem = e.OwnerDocument;
            foreach(var param in element.cProperties)
            {
                XmlElement el = docItem.CreateElement("param");
                el.SetAttribute("Name", param.Name);
                el.SetAttribute("Sequence", param.Sequence.ToString());
                // This reads each entry's own IsInvalid flag, set by ParseKVP.
                el.SetAttribute("Invalid", param.IsInvalid ? "1" : "0");
                el.SetAttribute("Value", param.Value);
                // Captions follow this order: an alias for the whole name wins; otherwise a name
                // containing '_' has each part aliased or title-cased and joined with spaces;
                // otherwise the whole name is title-cased. With no aliases, SPROSYS_MAIN_PT_RATIO
                // becomes Sprosys Main Pt Ratio.
                if (Device.saAlias.Property.ContainsKey(param.Name))
                {
                    param.Caption = Device.saAlias.Property[param.Name].ToString();
                }
                else
                {
                    var tmp = param.Name.Split("_");
                    if (tmp.Count() > 1)
                    {
                        foreach (string s in tmp)
                        {
                            // The first part starts the caption only while the entry has none;
                            // each later part is appended after a space.
                            if (param.Caption?.Length > 0)
                            {
                                param.Caption += " " + (Device.saAlias.Property.ContainsKey(s) ? Device.saAlias.Property[s].ToString() : ToTitleCase(s));
                            }
                            else
                            {
                                param.Caption = Device.saAlias.Property.ContainsKey(s) ? Device.saAlias.Property[s].ToString() : ToTitleCase(s);
                            }
                        }
                    }
                    else
                    {
                        param.Caption = ToTitleCase(param.Name);
                    }
                }
                el.SetAttribute("Caption", param.Caption);
                e.AppendChild(el);
            }
        }
        /// <summary>
        /// Lowercases first because TextInfo.ToTitleCase leaves all-caps words unchanged. The
        /// result depends on the current thread's culture.
        /// </summary>
        private string ToTitleCase(string input)
        {
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
    }    
}
