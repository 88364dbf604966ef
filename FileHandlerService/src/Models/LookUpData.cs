/*
 * Named key-value table backed by a Hashtable; the name is trimmed on construction.
 */
using System.Collections;

namespace FileHandlerService.Models
{
    public class LookUpData
    {
        public string Name { get; set; }
        public Hashtable Property { get; set; } = new Hashtable();

        public LookUpData(string name)
        {
            Name = name.Trim();
        }

        public void AddProperty(string key, string value)
        {
            // Hashtable.Add throws on a key that is already present, so each key can be added only
            // once; UpdateProperty, by contrast, silently ignores keys that are absent.
            Property.Add(key, value);
        }

        public void UpdateProperty(string key, string value)
        {
            if (Property.ContainsKey(key))
                Property[key] = value;
        }
    }
}
