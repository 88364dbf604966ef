/*
 * Carries one setting parameter: identifier, name, caption, sort sequence, value text and invalid
 * flag.
 */
namespace AlveTro.Library
{
    public class ParamInfo
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Sequence { get; set; }
        public string Value { get; set; }

        public bool IsInvalid { get; set; }
    }
}
