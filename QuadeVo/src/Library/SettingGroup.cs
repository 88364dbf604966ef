/*
 * Writes a named list of setting objects into an XML element: classid, caption and count
 * attributes on the parent, then one child per object, which each object fills itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuadeVo.Library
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
            SettingGroup pThis = this;
            XmlDocument pDoc = parent_node.OwnerDocument;
            parent_node.SetAttribute("classid", sName);
            // The caption falls back to the group name when Device.saAlias.Property has no entry
            // for it.
            parent_node.SetAttribute("caption", Device.saAlias.Property.ContainsKey(this.sName) ? Device.saAlias.Property[this.sName].ToString() : this.sName);
            parent_node.SetAttribute("count", Convert.ToString(pThis.vSettingObject.Count));
            foreach (ISettingObject so in this.vSettingObject)
            {
                // Every child is tagged with the group's name, so an empty list leaves only the
                // three attributes.
                XmlElement pItem = pDoc.CreateElement(this.sName);
                so.FormatXml(pItem);
                parent_node.AppendChild(pItem);
            }
        }
    }
}
