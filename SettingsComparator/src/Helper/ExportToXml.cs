/*
 * Writes comparison rows to an XML file. A root element holds one element per category from
 * GenericHelper.GetCategoriesDataForExport, and each category element holds one element per row
 * with name, first-value and second-value attributes. Element and attribute names come from
 * resources, except the two value attributes, whose names come from the caller's file headers. The
 * method returns false on null or empty input or on any exception.
 */
using SettingsComparator.Models;
using SettingsComparator.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using static SettingsComparator.Extensions.GenericExtension;

namespace SettingsComparator.Helper
{
    public class ExportToXml
    {
        public bool ExportToXmlFromList(IEnumerable<NodeData> models, FilterBy filterBy, string filePath, string firstFileHeader, string secondFileHeader)
        {
            if (models is null || (models?.ToList().Count == 0))
            {
                return false;
            }

            try
            {
                XmlDocument xmlDoc = new();
                xmlDoc.CreateDocumentFragment();

                // The root element is created and attached before categories are computed, so a
                // document holding only the root is saved when no categories result.
                XmlElement root = xmlDoc.CreateElement(Resources.SettingsComparator_ToolNameTag);
                xmlDoc.AppendChild(root);

                var categories = GenericHelper.GetCategoriesDataForExport(models.ToList(), filterBy);

                if (categories is not null && categories.Count > 0)
                {
                    foreach (var category in categories.Where(category => category.NodeData != null))
                    {
                        XmlElement categoryElement = xmlDoc.CreateElement(Resources.SettingsComparator_Category);
                        root.AppendChild(categoryElement);

                        XmlAttribute categoryNameAttribute = xmlDoc.CreateAttribute(Resources.SettingsComparator_Name);
                        categoryNameAttribute.Value = category.Name;
                        categoryElement.Attributes.Append(categoryNameAttribute);

                        foreach (var nodeData in category.NodeData)
                        {
                            XmlElement nodeDataElement = xmlDoc.CreateElement(Resources.SettingsComparator_Param);
                            categoryElement.AppendChild(nodeDataElement);

                            XmlAttribute nameAttribute = xmlDoc.CreateAttribute(Resources.SettingsComparator_Name);
                            nameAttribute.Value = nodeData.Name;
                            nodeDataElement.Attributes.Append(nameAttribute);

                            // The caller's header text, after RemoveSpecialCharacters, becomes the
                            // attribute name. If both headers reduce to the same name, appending
                            // the second attribute replaces the first, so only the second value
                            // survives.
                            XmlAttribute firstValueAttribute = xmlDoc.CreateAttribute(firstFileHeader.RemoveSpecialCharacters());
                            firstValueAttribute.Value = nodeData.FirstValue;
                            nodeDataElement.Attributes.Append(firstValueAttribute);

                            XmlAttribute secondtValueAttribute = xmlDoc.CreateAttribute(secondFileHeader.RemoveSpecialCharacters());
                            secondtValueAttribute.Value = nodeData.SecondValue;
                            nodeDataElement.Attributes.Append(secondtValueAttribute);
                        }
                    }
                }

                xmlDoc.Save(filePath);

                return true;
            }
            catch (Exception)
            {
                // Any failure, such as an unwritable path, returns false instead of propagating.
                return false;
            }
        }

    }
}
