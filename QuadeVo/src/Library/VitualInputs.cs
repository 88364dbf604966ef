/*
 * Stores the VIN1 to VIN32 lines with their fixed sequences and also passes each value to the
 * matching entry of Device.vVI as its new name. The constructor builds the sequence table, so
 * ParseKVP can place and rename entries from the first call.
 */
namespace QuadeVo.Library
{
    public class VitualInputs : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();

        public VitualInputs(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public void AddParamList()
        {
            // Sequences run from 1 to 32 in key order, matching the 1-based position used below to
            // index Device.vVI.
            int paramSeq = 0;
            paramList.Add("VIN1", ++paramSeq);
            paramList.Add("VIN2", ++paramSeq);
            paramList.Add("VIN3", ++paramSeq);
            paramList.Add("VIN4", ++paramSeq);
            paramList.Add("VIN5", ++paramSeq);
            paramList.Add("VIN6", ++paramSeq);
            paramList.Add("VIN7", ++paramSeq);
            paramList.Add("VIN8", ++paramSeq);
            paramList.Add("VIN9", ++paramSeq);
            paramList.Add("VIN10", ++paramSeq);

            paramList.Add("VIN11", ++paramSeq);
            paramList.Add("VIN12", ++paramSeq);
            paramList.Add("VIN13", ++paramSeq);
            paramList.Add("VIN14", ++paramSeq);
            paramList.Add("VIN15", ++paramSeq);
            paramList.Add("VIN16", ++paramSeq);
            paramList.Add("VIN17", ++paramSeq);
            paramList.Add("VIN18", ++paramSeq);
            paramList.Add("VIN19", ++paramSeq);
            paramList.Add("VIN20", ++paramSeq);

            paramList.Add("VIN21", ++paramSeq);
            paramList.Add("VIN22", ++paramSeq);
            paramList.Add("VIN23", ++paramSeq);
            paramList.Add("VIN24", ++paramSeq);
            paramList.Add("VIN25", ++paramSeq);
            paramList.Add("VIN26", ++paramSeq);
            paramList.Add("VIN27", ++paramSeq);
            paramList.Add("VIN28", ++paramSeq);
            paramList.Add("VIN29", ++paramSeq);
            paramList.Add("VIN30", ++paramSeq);
            paramList.Add("VIN31", ++paramSeq);
            paramList.Add("VIN32", ++paramSeq);

        }

        public void ParamNoDisplayList()
        {

        }

        /// <summary>
        /// Keys are not prefixed here, so they must match VIN1 to VIN32 exactly.
        /// </summary>
        public override void ParseKVP(string kvp, int seq = 1)
        {

            // Only the text between the first and second '=' becomes the name; a line with no '='
            // sets an empty name.
            string[] array = kvp.Split('=');
            var key = array[0].Trim();

            var value = (array.Count() > 1) ? array[1].Trim() : "";

            // Match Lines by key and Update display name accordingly

            if (!paramNoDisplayList.ContainsKey(key))
            {

                // A key outside the table also gets 1, so it too renames the first vVI entry.
                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);

                // The sequence is 1-based while vVI is 0-based, hence seq - 1. The count check
                // skips the rename when vVI is shorter than the sequence. For example, VIN3=Trip
                // renames vVI[2] to Trip only when vVI holds at least 3 entries.
                if (Device.vVI.Count >= seq)
                {
                    Device.vVI[seq - 1].SetName(value);
                }
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }
}
