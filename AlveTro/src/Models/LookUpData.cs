/*
 * Named set of string properties held in a Hashtable.
 */
using System;
using System.Collections;

namespace AlveTro.Models
{
    public class LookUpData
    {
        public string Name { get; set; }
        public Hashtable Property { get; set; } = new Hashtable(); //Name, Value

        public LookUpData(string name)
        {
            // Trim throws on a null name.
            Name = name.Trim();
        }

        public void AddProperty(string key, string value)
        {
            // Hashtable.Add throws on a duplicate key.
            Property.Add(key, value);
        }

        public void UpdateProperty(string key, string value)
        {
            // Missing keys are ignored, so a property must be added before it can be updated.
            if (Property.ContainsKey(key))
            {
                Property[key] = value;
            }            
        }
    }
}
