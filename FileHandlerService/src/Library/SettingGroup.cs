/*
 * Writes a named group of setting objects into XML: FormatXml stamps the parent element with the
 * group name, a caption and an item count, then gives each setting object its own child element to
 * fill.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace FileHandlerService.Library
{
    public class SettingGroup
    {
        public string sName { get; set; }
        public List<ISettingObject> vSettingObject { get; set; }
        public XmlElement pDocItem { get; set; }

        public SettingGroup(string name = "")
        {
            this.sName = name;
            this.vSettingObject = new List<ISettingObject>();
        }
        ~SettingGroup()
        {

        }

        public void FormatXml(XmlElement parent_node)
        {
            SettingGroup that = this;

            XmlDocument docNode = parent_node.OwnerDocument; 
            
            parent_node.SetAttribute("classid", sName);
            // Uses the alias from Device.saAlias when one exists for sName, otherwise the name
            // itself.
            parent_node.SetAttribute("caption", Device.saAlias.Property.ContainsKey(sName) ? Device.saAlias.Property[sName].ToString() : sName);
            parent_node.SetAttribute("count", Convert.ToString(that.vSettingObject.Count));

            foreach (ISettingObject item in vSettingObject)
            {
                // Every child element is named after the group, so sName must be a valid XML
                // element name.
                XmlElement node = docNode.CreateElement(sName);
                item.FormatXml(node);
                parent_node.AppendChild(node);
            }
        }
    }
}
