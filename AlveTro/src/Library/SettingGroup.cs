/*
 * Holds a named list of setting objects and serializes them as attributes plus one child element
 * each under a given XML element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlveTro.Library
{
    public class SettingGroup
    {
        public string sName { get; set; }

        public List<ISettingObject> vSettingObject { get; set; }
        public XmlElement pDocItem { get; set; }
        public SettingGroup(string name = "")
        {
            sName = name;
            vSettingObject = new List<ISettingObject>();
        }

        // Destructor
        ~SettingGroup()
        {
        }

        public void FormatXml(XmlElement parent_node)
        {
            var self = this;
            var dom = parent_node.OwnerDocument;
            parent_node.SetAttribute("classid", sName);
            // Caption falls back to sName when Device.saAlias.Property has no entry for it.
            parent_node.SetAttribute("caption", Device.saAlias.Property.ContainsKey(sName) ? Device.saAlias.Property[sName].ToString() : sName);
            parent_node.SetAttribute("count", Convert.ToString(self.vSettingObject.Count));
            foreach (ISettingObject i in vSettingObject)
            {
                // Each child element is tagged with sName and is filled by the setting itself
                // before being appended.
                XmlElement child = dom.CreateElement(sName);
                i.FormatXml(child);
                parent_node.AppendChild(child);
            }
        }
    }
}
