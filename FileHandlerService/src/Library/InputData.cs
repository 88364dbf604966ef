/*
 * Holds one input channel's text settings and writes four of them as XML attributes. sName is not
 * written, and unset values are written as empty strings.
 */
using System.Xml;

namespace FileHandlerService.Library
{
    public class InputData
    {
        public string sName { get; set; } = string.Empty;

        public string caption { get; set; } = string.Empty;

        public string channel { get; set; } = string.Empty;

        public string scale { get; set; } = string.Empty;

        public string offset { get; set; } = string.Empty;

        public InputData(string name)
        {
            sName = name;
        }

        public void FormatXml(XmlElement e)
        {
            e.SetAttribute("Channel", channel);
            e.SetAttribute("Element", caption);
            e.SetAttribute("Scale_Factor", scale);
            e.SetAttribute("Angle_Offset", offset);
        }
    }
}
