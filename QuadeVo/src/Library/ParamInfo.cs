/*
 * Property holder for one setting entry; OutputMatrix finds entries by Name and rewrites their
 * Value.
 */
namespace QuadeVo.Library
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
