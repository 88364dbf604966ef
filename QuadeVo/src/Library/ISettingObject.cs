/*
 * Contract for a named, captioned setting that parses key-value lines, with an optional sequence
 * or extra arguments, and writes itself into an XML element.
 */
using System;
using System.Xml;

namespace QuadeVo.Library
{
    public interface ISettingObject
    {
        String GetName();
        void SetName(String name);
        String GetCaption();
        void SetCaption(String caption);
        void ParseKVP(String kvp, int sequence = 1);
        void ParseKVP(String kvp, String args, int sequence = 1);
        void FormatXml(XmlElement e);
    }
}
