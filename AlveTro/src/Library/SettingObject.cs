using System.Collections.Generic;
using System.Xml;
using System.Threading;
using System.Linq;
using System;

namespace AlveTro.Library
{
    /// <summary>
    /// Base Class of all settings file (application, device profile, fault, recordlength, scada, trigger list)
    /// </summary>
    public class SettingObject : ISettingObject
    {
        #region Properties

        /// <summary>
        /// Holds this group's ID, name, caption and invalid flag; per-parameter values live in
        /// cProperties.
        /// </summary>
        public ParamInfo Data { get; set; } = new ParamInfo();

        public XmlElement pDocItem { get; set; }
        public List<ParamInfo> cProperties { get; set; } = new List<ParamInfo>();
        #endregion

        #region Constructors

        public SettingObject(string name = "", int id = 1)
        {
            Data.ID = id;
            Data.Name = name;
        }

        /// <summary>
        /// This overload does not set ID, so ID stays at whatever ParamInfo defaults to.
        /// </summary>
        public SettingObject(string name, string caption)
        {
            Data.Caption = caption;
            Data.Name = name;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Set name of the element
        /// </summary>
        /// <param name="name"></param>
        public void SetName(string name)
        {
            Data.Name = name;
        }

        /// <summary>
        /// Get the name of the element
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return Data.Name;
        }

        /// <summary>
        /// set the caption of the element
        /// </summary>
        /// <param name="caption"></param>
        public void SetCaption(string caption)
        {
            Data.Caption = caption;
        }

        /// <summary>
        /// Gets the caption of the element
        /// </summary>
        /// <returns></returns>
        public string GetCaption()
        {
            return Data.Caption ?? "";
        }

        /// <summary>
        /// Gets or sets the invalid status of the element
        /// </summary>
        public bool Invalid
        {
            get
            {
                // This is one flag for the whole group; any invalid entry sets it and nothing in
                // the parse code clears it.
                return Data.IsInvalid;
            }
            set
            {
                Data.IsInvalid = value;
            }
        }
        /// <summary>
        /// Parse Key value pair to add in list
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="sequence"></param>
        public virtual void ParseKVP(string kvp, int sequence = 1)
        {
            // Only the text between the first and second "=" is kept, so a value that itself
            // contains "=" is cut short.
            string[] array = kvp.Split(new string[] { "=" }, StringSplitOptions.None);
            var key = array[0].Trim();
            var value = array.Count() > 1 ? array[1].Trim() : "";
            cProperties.Add(new ParamInfo
            {
                Name = key,
                Value = value,
                Sequence = sequence
            });
        }

        /// <summary>
        /// Parse Key value pair with arguments to add in list
        /// </summary>
        /// <param name="kvp"></param>
        /// <param name="args"></param>
        /// <param name="sequence"></param>
        public virtual void ParseKVP(string kvp, string args, int sequence = 1)
        {
            // The args parameter is not used; this behaves the same as the two-argument overload.
            string[] array = kvp.Split(new string[] { "=" }, StringSplitOptions.None);
            var key = array[0].Trim();
            var value = array.Count() > 1 ? array[1].Trim() : "";
            cProperties.Add(new ParamInfo
            {
                Name = key,
                Value = value,
                Sequence = sequence
            });
           
        }

        /// <summary>
        /// Format xml of setting passed in parameter
        /// </summary>
        /// <param name="e"></param>
        public virtual void FormatXml(XmlElement e)
        {
            SettingObject m_List = this;
            e.SetAttribute("ID", Convert.ToString(m_List.Data.ID));
            e.SetAttribute("Name", m_List.Data.Name);

            XmlDocument xmldoc = e.OwnerDocument;

            foreach (var m_Param in m_List.cProperties)
            {
                //Creating parameters node
                XmlElement pParam = xmldoc.CreateElement("param");
                pParam.SetAttribute("Name", m_Param.Name);
                pParam.SetAttribute("Sequence", m_Param.Sequence.ToString());
                // Reads the per-parameter flag, which is separate from the group-level Invalid the
                // subclasses set.
                pParam.SetAttribute("Invalid", m_Param.IsInvalid ? "1" : "0");
                pParam.SetAttribute("Value", m_Param.Value);

                // An alias for the full name wins; otherwise the caption is built from the "_"
                // parts, using an alias or title case for each.
                if (Device.saAlias.Property.ContainsKey(m_Param.Name))
                {
                    m_Param.Caption = Device.saAlias.Property[m_Param.Name].ToString();
                }
                else
                {
                    string[] arr = m_Param.Name.Split(new string[] { "_" }, StringSplitOptions.None);
                    if (arr.Count() > 1)
                    {
                        foreach (var item in arr)
                        {
                            // Caption is appended to, not reset, so calling FormatXml twice
                            // doubles the text on parameters without a full alias.
                            if (m_Param.Caption?.Length > 0)
                                m_Param.Caption = m_Param.Caption + " " + (Device.saAlias.Property.ContainsKey(item) ? Device.saAlias.Property[item].ToString() : ToTitleCase(item));
                            else
                                m_Param.Caption = (Device.saAlias.Property.ContainsKey(item) ? Device.saAlias.Property[item].ToString() : ToTitleCase(item));
                        }
                    }
                    else
                        m_Param.Caption = ToTitleCase(m_Param.Name);
                }

                pParam.SetAttribute("Caption", m_Param.Caption);

                e.AppendChild(pParam);
            }
        }
        #endregion

        #region Private

        private string ToTitleCase(string input)
        {
            // Lowercases first so all-caps words are capitalised, e.g. "DATA" becomes "Data"; the
            // result follows the current thread culture.
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }
        #endregion
    }
}
