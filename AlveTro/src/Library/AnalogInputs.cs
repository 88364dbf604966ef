/*
 * Maps analog-channel setting keys to a display order and to channel positions, then renames the
 * device's analog channels from the parsed values. The constructor fills four tables: the display
 * sequence, the channel index, the keys to skip, and alternate spellings mapped to canonical keys.
 * ParseKVP first rewrites the key through the alternate table and drops skipped keys. It then
 * hands the pair to the base parser with its display sequence and renames the matching entry of
 * Device.vAnalogInputs when the key has a channel index. The channel index table reads
 * Device.FileType during construction, so the file type must be set before an instance is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using AlveTro.Library;

namespace AlveTro.Library
{
    public class AnalogInputs : SettingObject
    {
        /// <summary>
        /// Display sequence for every known key, numbered 1 to 26 in insertion order whatever the
        /// file type; keys not listed fall back to 1.
        /// </summary>
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        /// <summary>
        /// 1-based position in Device.vAnalogInputs; which keys are present and their numbers
        /// depend on the file type, e.g. I1A is 8 for "4500" (after V1A to V1C, V2A to V2C and VG)
        /// but 4 otherwise.
        /// </summary>
        public Dictionary<string, int> sequenceList = new Dictionary<string, int>();
        /// <summary>
        /// Only the keys matter: ParseKVP ignores a listed key entirely, and the stored numbers are
        /// never read.
        /// </summary>
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Alternate key to canonical key, applied before any other table is consulted.
        /// </summary>
        public Dictionary<string, string> alterParamList = new Dictionary<string, string>();

        public AnalogInputs(string name, int id = 1) : base(name, id)
        {
            this.AddParamList();
            this.ParamNoDisplayList();
            this.AlterParamList();
            // Channel positions are fixed here from the current Device.FileType; a later change of
            // file type does not rebuild them for this instance.
            this.CheckAnalogSquenceList();
        }
        public override void ParseKVP(string kvp, int seq = 1)
        {
            // A line with no '=' yields an empty value, and text after a second '=' is dropped.
            var props = kvp.Split('=');
            string param = props[0].Trim();
            string val = props.Count() > 1 ? props[1].Trim() : "";

            if (this.alterParamList.ContainsKey(param))
            {
                param = this.alterParamList[param];
                // The pair is rebuilt so the base parser sees the canonical key, e.g. "VA = Bus"
                // becomes "V1A=Bus".
                kvp = param + "=" + val;
            }

            if (!this.paramNoDisplayList.ContainsKey(param))
            {
                // The incoming seq argument is always replaced by the table value.
                seq = paramList.ContainsKey(param) ? paramList[param] : 1;
                int sequenceNo = sequenceList.ContainsKey(param) ? sequenceList[param] : 1;

                // When the device has fewer channels than the index, the pair is not even stored;
                // keys without an index use 1, so they need at least one channel.
                if (Device.vAnalogInputs.Count >= sequenceNo)
                {
                    base.ParseKVP(kvp, seq);
                    // DC parameters and names without a channel index are stored, but they do not
                    // rename an analog channel.
                    if (!param.StartsWith("DC") && sequenceList.ContainsKey(param))
                    {
                        // Converts the 1-based index to the list's 0-based position.
                        Device.vAnalogInputs[sequenceNo - 1].SetName(val);
                    }                   
                }
                
            }
        }
        public override void FormatXml(XmlElement e)
        {
            base.FormatXml(e);
        }
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each fill method can run only once per
        /// instance.
        /// </summary>
        public void AddParamList()
        {
            //PARAM NAME, SEQ, ALTERNATE PARAM NAME
            int iSeq = 0;
            this.paramList.Add("V1A", ++iSeq); //"VA"
            this.paramList.Add("V1B", ++iSeq); //"VB"
            this.paramList.Add("V1C", ++iSeq); //"VC"
            this.paramList.Add("V2A", ++iSeq);
            this.paramList.Add("V2B", ++iSeq);
            this.paramList.Add("V2C", ++iSeq);
            this.paramList.Add("VG", ++iSeq);
            this.paramList.Add("I1A", ++iSeq); //"IA1"
            this.paramList.Add("I1B", ++iSeq); //"IB1"
            this.paramList.Add("I1C", ++iSeq); //"IC1"
            this.paramList.Add("I2A", ++iSeq); //"IA2"
            this.paramList.Add("I2B", ++iSeq); //"IB2"
            this.paramList.Add("I2C", ++iSeq); //"IC2"
            this.paramList.Add("I3A", ++iSeq); //"IA3"
            this.paramList.Add("I3B", ++iSeq); //"IB3"
            this.paramList.Add("I3C", ++iSeq); //"IC3"
            this.paramList.Add("IA4", ++iSeq);
            this.paramList.Add("IB4", ++iSeq);
            this.paramList.Add("IC4", ++iSeq);
            this.paramList.Add("IA5", ++iSeq);
            this.paramList.Add("IB5", ++iSeq);
            this.paramList.Add("IC5", ++iSeq);
            this.paramList.Add("DC1", ++iSeq);
            this.paramList.Add("DC2", ++iSeq);
            this.paramList.Add("IN1", ++iSeq);
            this.paramList.Add("IN2", ++iSeq);
        }
        /// <summary>
        /// To Unify the Analog Sequence for Commtrade and CYTERA Setting
        /// </summary>
        public void CheckAnalogSquenceList()
        {
            int seq = 0;
            this.sequenceList.Add("V1A", ++seq);
            this.sequenceList.Add("V1B", ++seq);
            this.sequenceList.Add("V1C", ++seq);

            if (Device.FileType == "4500")
            {
                this.sequenceList.Add("V2A", ++seq);
                this.sequenceList.Add("V2B", ++seq);
                this.sequenceList.Add("V2C", ++seq);
                this.sequenceList.Add("VG", ++seq);
            }
            this.sequenceList.Add("I1A", ++seq);
            this.sequenceList.Add("I1B", ++seq);
            this.sequenceList.Add("I1C", ++seq);
            this.sequenceList.Add("I2A", ++seq);
            this.sequenceList.Add("I2B", ++seq);
            this.sequenceList.Add("I2C", ++seq);
            this.sequenceList.Add("I3A", ++seq);
            this.sequenceList.Add("I3B", ++seq);
            this.sequenceList.Add("I3C", ++seq);

            // With "4500" these sets get no index, so IN1 and IN2 follow I3C as 17 and 18; with
            // "4000" these run from 13 to 18.
            if (Device.FileType == "4000")
            {
                this.sequenceList.Add("IA4", ++seq);
                this.sequenceList.Add("IB4", ++seq);
                this.sequenceList.Add("IC4", ++seq);
                this.sequenceList.Add("IA5", ++seq);
                this.sequenceList.Add("IB5", ++seq);
                this.sequenceList.Add("IC5", ++seq);
            }
            // For a file type that is neither, DC, IN and the extra sets have no channel index and
            // rename no channel.
            if (Device.FileType == "4500")
            {
                this.sequenceList.Add("IN1", ++seq);
                this.sequenceList.Add("IN2", ++seq);
            }
        }

        public void ParamNoDisplayList()
        {
            //PARAM NAME
            int iSeq = 0;
            this.paramNoDisplayList.Add("DC3", ++iSeq);
        }
        public void AlterParamList()
        {
            //ALTERNATE PARAM NAME, PARAM NAME
            this.alterParamList.Add("VA", "V1A");
            this.alterParamList.Add("VB", "V1B");
            this.alterParamList.Add("VC", "V1C");
            this.alterParamList.Add("IA1", "I1A");
            this.alterParamList.Add("IA2", "I2A");
            this.alterParamList.Add("IA3", "I3A");
            this.alterParamList.Add("IB1", "I1B");
            this.alterParamList.Add("IB2", "I2B");
            this.alterParamList.Add("IB3", "I3B");
            this.alterParamList.Add("IC1", "I1C");
            this.alterParamList.Add("IC2", "I2C");
            this.alterParamList.Add("IC3", "I3C");
        }
    }
}
