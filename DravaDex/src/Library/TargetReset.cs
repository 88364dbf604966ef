/*
 * Decodes two target settings for display. EXTTARGET_RESET is an operand number, turned into a
 * labelled EI, PL, VI or SPC reference using names held on Device. TARGET_LATCH is a bit mask,
 * spread into one Latched or Self Reset line per target LED. Names are read from Device at parse
 * time, so they reflect whatever other setting objects have stored there by then.
 */
namespace DravaDex.Library
{
    public class TargetReset : SettingObject
    {
        public Dictionary<string, int> paramList = new Dictionary<string, int>();
        public Dictionary<string, int> paramNoDisplayList = new Dictionary<string, int>();
        /// <summary>
        /// Latch flags from the last TARGET_LATCH parse, with the first element for LED 1.
        /// </summary>
        public List<int> bsFlags = new List<int>();

        public TargetReset(string name, int id = 1) : base(name, id)
        {
            AddParamList();
            ParamNoDisplayList();
        }

        public void AddParamList()
        {
            int paramSeq = 0;
            paramList.Add("EXTTARGET_RESET", ++paramSeq);
            paramList.Add("TARGET_LATCH", ++paramSeq);
        }

        public void ParamNoDisplayList()
        {
        }

        public override void ParseKVP(string kvp, int seq = 1)
        {

            string[] array = kvp.Split('=');
            // Keys are used as written, with no name prefix, so they must equal the paramList
            // entries exactly.
            var key = array[0].Trim();

            var value = (array.Count() > 1) ? array[1].Trim() : "";

            // Match Lines by key and Update display name accordingly
            if (key == "EXTTARGET_RESET")
            {
                int tmp_num = 0;
                // Number ranges: 1–24 give EI, 25–48 give PL 1–24, 49–78 give VI 1–30 and 79–84
                // give SPC 1–6. Anything else, including 0, shows as "Unused".
                if (!int.TryParse(value, out tmp_num))
                {
                    value = "Invalid";
                    Invalid = true;
                }

                else if ((tmp_num >= 1) && (tmp_num <= 24))
                {
                    if (int.Parse(value) >= 1 && int.Parse(value) < 25)
                    {
                        // An EI number past the end of Device.vEI shows as "Unused" rather than as
                        // a label with an empty name.
                        if (Device.vEI.Count > Convert.ToInt32(tmp_num) - 1)
                        {
                            value = "EI " + value + $" [{Device.vEI[tmp_num - 1].GetName()}]";

                        }
                        else
                            value = "Unused";
                    }
                }
                else if ((tmp_num >= 25) && (tmp_num <= 48))
                {
                    // For example, 30 gives PL 6, labelled with vPLogic[5]'s name, or with empty
                    // brackets if the list is shorter.
                    int tmpvar = tmp_num - 24;
                    string pl_name = (Device.vPLogic.Count > tmpvar - 1) ? Device.vPLogic[tmpvar - 1].GetName() : "";
                    value = $"PL {tmpvar} [{pl_name}]";
                }
                else if ((tmp_num >= 49) && (tmp_num <= 78))
                {
                    // For example, 50 gives VI 2, labelled with the name VitualInputs stored in
                    // vVI[1].
                    int tmpvar = tmp_num - 48;
                    string vi_name = (Device.vVI.Count > tmpvar - 1) ? Device.vVI[tmpvar - 1].GetName() : "";
                    value = $"VI {tmpvar} [{vi_name}]";
                }
                else if ((tmp_num >= 79) && (tmp_num <= 84))
                {
                    int tmpvar = tmp_num - 78;
                    string c_name = (Device.vControlCommands.Count > tmpvar - 1) ? Device.vControlCommands[tmpvar - 1].GetName() : "";
                    value = $"SPC {tmpvar} [{c_name}]";
                }
                else
                {
                    value = "Unused";
                }

                kvp = key + "=" + value;
            }

            if (key.StartsWith("TARGET_LATCH"))
            {
                int tmp_num = 0;
                if (!int.TryParse(value, out tmp_num))
                {
                    Invalid = true;
                    for (int i = 1; i <= 17; i++)
                    {
                        value = "Invalid";
                        // An unparsable mask still produces 17 "Target LED n" lines, each with
                        // position n, so the display keeps its row count.
                        kvp = "Target LED " + i + " = " + value;
                        base.ParseKVP(kvp, i);
                    }

                }

                else
                {
                    // The binary text is reversed so its last character becomes LED 1. A string
                    // ending in "101" gives LED 1 Latched, LED 2 Self Reset and LED 3 Latched.
                    var tmpvar = CommonLib.ConvertDecimalToBinary(tmp_num, 17).Reverse().Select(c => c == '1' ? 1 : 0).ToList();
                    bsFlags = tmpvar;
                    int tmp_i = 0;
                    foreach (int flag in bsFlags)
                    {
                        tmp_i++;
                        value = (flag == 1) ? "Latched" : "Self Reset";
                        kvp = "Target LED " + tmp_i + " = " + value;
                        // One line is sent for each character of the binary text, each at position
                        // tmp_i.
                        base.ParseKVP(kvp, tmp_i);
                    }
                }
            }

            // TARGET_LATCH is left out here because its per-LED lines were already sent above.
            // EXTTARGET_RESET gets position 1.
            if (!paramNoDisplayList.ContainsKey(key) && key != "TARGET_LATCH")
            {

                seq = (paramList.ContainsKey(key)) ? paramList[key] : 1;
                base.ParseKVP(kvp, seq);
            }
        }

        public override void FormatXml(System.Xml.XmlElement e)
        {
            base.FormatXml(e);
        }
    }

}
