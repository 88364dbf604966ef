/*
 * Pairs a trimmed name with a Hashtable of string properties: AddProperty throws on a key already
 * present, while UpdateProperty only changes existing keys and silently ignores unknown ones.
 */
using System;
using System.Collections;

namespace DravaDex.Models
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
            Property.Add(key, value);
        }

        public void UpdateProperty(string key, string value)
        {
            if (Property.ContainsKey(key))
            {
                Property[key] = value;
            }
        }
    }
}
