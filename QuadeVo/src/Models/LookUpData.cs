/*
 * Stores a trimmed name with a string-keyed property table. AddProperty throws on an existing key
 * because Hashtable.Add rejects duplicates, while UpdateProperty ignores keys that are not already
 * present.
 */
using System.Collections;

namespace QuadeVo.Models;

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
        this.Property.Add(key, value);
    }
    public void UpdateProperty(string key, string value)
    {
        if (this.Property.ContainsKey(key))
        {
            this.Property[key] = value;
        }
    }
}
