/*
 * Holds a named list of setting objects and writes the group into a given XML element. The group
 * is written as attributes, plus one child element per object that the object fills in itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DravaDex.Library
{
    /// <summary>
    /// Data Structure store Setting Group
    /// </summary>
    public class SettingGroup
    {
        /// <summary>
        /// 设定分组名称
        /// </summary>
        public string sName { get; set; }

        /// <summary>
        /// 设定对象集合
        /// </summary>
        public List<ISettingObject> vSettingObject { get; set; }
        /// <summary>
        /// Associated XML Node.
        /// </summary>
        public XmlElement pDocItem { get; set; }

        /// <summary>
        /// The list starts empty so objects can be added and FormatXml can loop without a null
        /// check; the name defaults to empty.
        /// </summary>
        public SettingGroup(string name = "")
        {
            sName = name;
            vSettingObject = new List<ISettingObject>();
        }
        ~SettingGroup()
        {
        }

        /// <summary>
        /// Format the node to XML
        /// </summary>
        /// <param name="parent_node"></param>
        public void FormatXml(XmlElement parent_node)
        {
            SettingGroup Current = this;
            XmlDocument Doc = parent_node.OwnerDocument;
            parent_node.SetAttribute("classid", sName);
            // The caption is the alias stored under the group name in Device.saAlias.Property when
            // one exists, otherwise the group name itself.
            parent_node.SetAttribute("caption", Device.saAlias.Property.ContainsKey(sName) ? Device.saAlias.Property[sName].ToString() : sName);
            parent_node.SetAttribute("count", Convert.ToString(Current.vSettingObject.Count));
            foreach (ISettingObject SettingObject in vSettingObject)
            {
                // Each child is tagged with the group name, so a group of three objects yields
                // three same-named sibling elements.
                XmlElement Node = Doc.CreateElement(sName);
                SettingObject.FormatXml(Node);

                parent_node.AppendChild(Node);
            }
        }
    }
}
