/*
 * Base for every setting item. It stores parsed key=value lines in cProperties, with a matching
 * invalid flag per key in isInvalidStatusList, and writes them out as XML param elements. Derived
 * classes rewrite a line and may set Invalid before calling ParseKVP here. ELEMENT, TYPE and DESC
 * lines build the display name as "element:type:desc". Captions and index lookups read the shared
 * Device alias table, the channel info, and the analog input, summation and sequence lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;

namespace FileHandlerService.Library
{
    public class SettingObject : ISettingObject
    {
        /// <summary>
        /// setIdentifier ignores this value, so it is never stored as an identifier.
        /// </summary>
        public const int ID_RESERVED = -1;
        public const int ID_DEFAULT = 0;
        public string sIndex = string.Empty;
        public string sName = string.Empty;
        public string sFileName = string.Empty;
        public string sUnit = string.Empty;
        /// <summary>
        /// Primary unit; Sequence and Summation derive the secondary unit from it.
        /// </summary>
        public string pUnit = string.Empty;

        private int iIdentifier;
        /// <summary>
        /// Set from NUM_A_CHANNELS; when above 0, GetDataFromIndexValue uses it as the first
        /// summation index.
        /// </summary>
        public int noOfChannel;
        private bool isInvalid;
        public bool flagInvaild = false;
        /// <summary>
        /// Keyed like cProperties; FormatXml writes "1" for true, and "0" for false or for a key
        /// with no entry.
        /// </summary>
        public Dictionary<string, bool> isInvalidStatusList = new Dictionary<string, bool>();
        public Dictionary<string, string> cProperties = new Dictionary<string, string>();
        public List<ISettingObject> vInputs = new List<ISettingObject>();
        /// <summary>
        /// Only Dispose uses this property; FormatXml builds its own local element of the same
        /// name.
        /// </summary>
        public XmlElement pDocItem {get; set; }
        public bool Invalid
        {
            get
            {
                return this.isInvalid;
            }
            set
            {
                this.isInvalid = value;
            }
        }
        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public SettingObject(string name = "")
        {
            sName = name;
            sIndex = name;
        }
        //**********************************************************************************
        //FUNCTION: Destructor
        //**********************************************************************************
        public virtual void Dispose()
        {
            // RemoveAll strips the element's attributes and children before the reference is
            // dropped.
            if (pDocItem != null)
            {
                pDocItem.RemoveAll();
            }
            pDocItem = null;
        }
        //**********************************************************************************
        //FUNCTION: Setters
        //**********************************************************************************
        public void SetFileName(string fileName)
        {
            sFileName = fileName;
        }

        //**********************************************************************************
        //FUNCTION: Accessors
        //**********************************************************************************
        public int getIdentifier()
        {
            return iIdentifier;
        }

        public string Index()
        {
            return sIndex;
        }

        public void setIdentifier(int value)
        {
            // A value of -1 is skipped without notice and the previous identifier is kept.
            if (value != ID_RESERVED)
            {
                iIdentifier = value;
            }
        }

        public string Name()
        {
            return sName;
        }

        public string SecondaryUnit()
        {
            return sUnit;
        }

        public string PrimaryUnit()
        {
            return pUnit;
        }

        //**********************************************************************************
        //FUNCTION: setter accessors
        //**********************************************************************************
        public void setName(string value)
        { sName = value; }
        //**********************************************************************************
        //FUNCTION: Misc.
        //**********************************************************************************
        public virtual void create()
        {
            // Resets the identifier to 0.
            iIdentifier = ID_DEFAULT;

        }

        public void AddInputs(ISettingObject settingObject)
        {
            vInputs.Add(settingObject);
        }
        //**********************************************************************************
        //FUNCTION: Parse a key=value setting line
        //**********************************************************************************
        public virtual void ParseKVP(string kvp)
        {
            // A value containing '=' is cut at the second '='.
            string[] kvps = kvp.Split("=");
            string param = kvps[0].Trim();
            string comment = (kvps.Count() > 1) ? kvps[1].Trim() : "";

            // ELEMENT replaces the name, and TYPE and DESC each append ":value", so parsing them
            // in that order gives "E:T:D". Empty TYPE or DESC values append nothing. PmuPhasor
            // splits sequence names on these ':' separators.
            if (param == "ELEMENT")
            {
                sName = comment;
            }
            else if (param == "TYPE" && !string.IsNullOrEmpty(comment))
            {
                sName = sName + ":" + comment;
            }
            else if (param == "DESC" && !string.IsNullOrEmpty(comment))
            {
                sName = sName + ":" + comment;
            }
            // Runs for every key. A name with exactly one '-' followed by an integer becomes that
            // integer, e.g. "AI-3" becomes "3", while "AI-0" becomes "". A name such as "A-B" is
            // left alone.
            string[] conveti = sName.Split("-");
            int radioIndex = 0;
            if (conveti.Count() == 2 && int.TryParse(conveti[1], out radioIndex))
            {
                sName = radioIndex > 0 ? radioIndex.ToString() : "";
            }
            if (param == "NUM_A_CHANNELS")
            {
                long result;

                // A positive count is copied into the device channel info as both NUM_AI and
                // NUM_SYNCHROPHASORS. Zero or negative counts are kept in noOfChannel but not
                // copied.
                if (long.TryParse(comment, out result))
                {
                    noOfChannel = int.Parse(comment);
                    if (noOfChannel > 0)
                    {
                        Device.channelsInfo.UpdateProperty("NUM_AI", noOfChannel.ToString());
                        Device.channelsInfo.UpdateProperty("NUM_SYNCHROPHASORS", noOfChannel.ToString());
                        isInvalid = false;
                    }
                }
            }
            
            // Dictionary.Add throws on a repeated key, so each key can be parsed only once per
            // object.
            cProperties.Add(param, comment);
            // The flag recorded is the current Invalid state, which a derived class may have set
            // while handling this key. It is then cleared so that it does not mark later keys.
            isInvalidStatusList.Add(param, isInvalid);
            isInvalid = false;
        }
        //**********************************************************************************
        //FUNCTION: Misc.
        //**********************************************************************************
        public virtual void FormatXml(XmlElement e)
        {
            SettingObject pSettingObj = (SettingObject)this;
            // The ID is whatever setIdentifier or create last set, and 0 by default.
            e.SetAttribute("ID", System.Convert.ToString((pSettingObj.getIdentifier())));
            e.SetAttribute("name", pSettingObj.Name());
            XmlDocument d = e.OwnerDocument;
            foreach (string strKey in pSettingObj.cProperties.Keys)
            {
                string strName = strKey;
                string strValue = pSettingObj.cProperties[strKey];
                XmlElement pDocItem = d.CreateElement("param");
                string caption = "";
                // An alias for the whole key wins. Otherwise each '_' part is aliased or
                // title-cased and the parts are joined with spaces, e.g. "NUM_A_CHANNELS" with no
                // aliases gives "Num A Channels".
                if (Device.saAlias.Property.ContainsKey(strName))
                {
                    caption = Device.saAlias.Property[strName].ToString();
                }
                else 
                {
                    string[] keys = strName.Split("_");
                    if (keys.Count() > 1)
                    {
                        foreach (string key in keys)
                        {
                            if (caption?.Length > 0)
                            {
                                caption += " " + (Device.saAlias.Property.ContainsKey(key) ? Device.saAlias.Property[key].ToString() : ToTitleCase(key));
                            }
                            else
                            {
                                caption = Device.saAlias.Property.ContainsKey(key) ? Device.saAlias.Property[key].ToString() : ToTitleCase(key);
                            }
                        }
                    }
                    else
                    {
                        // A key with no '_' is only title-cased, e.g. "MODE" gives "Mode".
                        caption = ToTitleCase(strName);
                    }
                  }

                pDocItem.SetAttribute("key", strName);
                pDocItem.SetAttribute("Caption", caption);
                pDocItem.SetAttribute("value", strValue);

                bool flaginvalid;
                if (isInvalidStatusList.TryGetValue(strName, out flaginvalid))
                {
                    pDocItem.SetAttribute("Invalid", (flaginvalid ? "1" : "0"));
                }
                else
                {
                    pDocItem.SetAttribute("Invalid", "0");
                }

                e.AppendChild(pDocItem);
            }
            
        }

        private string ToTitleCase(string input)
        {
            // Lower-casing first is needed because TextInfo.ToTitleCase leaves all-upper-case
            // words unchanged. The current thread's culture decides the casing rules.
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }

        public string GetDataFromIndexValue(int index)
        {
            // Both TryParse calls overwrite these starting values and store 0 when parsing fails.
            int channelVal = 36;
            int sumationVal = 30;
            int.TryParse(Device.channelsInfo.Property["NUM_AI"].ToString(), out channelVal);
            int.TryParse(Device.channelsInfo.Property["NUM_SUM"].ToString(), out sumationVal);
            string caption = "";
            // Indexes map onto one flat range. Analog inputs come first. Summations follow,
            // starting at noOfChannel when it is set and at NUM_AI otherwise. Sequences start at
            // NUM_AI + NUM_SUM. With NUM_AI 4, NUM_SUM 2, four analog inputs, two summations and
            // noOfChannel 0, index 5 gives vSummations[1] and index 6 gives vSequence[0].
            if (index >= 0 && index < Device.vAnalogInputs.Count)
            {
                caption = Device.vAnalogInputs[index].Name();
            }
            else if (noOfChannel > 0 && index >= noOfChannel && index < Device.vSummations.Count + noOfChannel)
            {
                caption = Device.vSummations[index - noOfChannel].Name();
            }
            else if (index >= channelVal && index < Device.vSummations.Count + channelVal)
            {
                caption = Device.vSummations[index - channelVal].Name();
            }
            else if ((index >= sumationVal + channelVal) &&
                     (index < Device.vSequence.Count + sumationVal + channelVal))
            {
                caption = Device.vSequence[index - (sumationVal + channelVal)].Name();
            }
            else
            {
                // Anything outside these ranges returns the text "NULL", not null.
                caption = "NULL";
            }
            return caption;
        }
    }
}
