/*
 * Contract for a setting record: an integer identifier, name, unit and index accessors, file name,
 * child inputs, parsing one text entry at a time, XML output and lookup by index.
 */
using System;
using System.ComponentModel.Design;
using System.Xml;

namespace FileHandlerService.Library
{
    public interface ISettingObject
    {
        int getIdentifier();
        void setIdentifier(int value);
        void SetFileName(string fileName);
        string Name();
        string SecondaryUnit();
        string PrimaryUnit();
        string Index();
        void setName(string value);
        void AddInputs(ISettingObject settingObject);
        void ParseKVP(string kvp);
        void FormatXml(XmlElement e);
        string GetDataFromIndexValue(int index);

    }
}
