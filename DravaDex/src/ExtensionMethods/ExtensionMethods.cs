using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DravaDex.ExtensionMethods
{
    /// <summary>
    /// A static class providing extension methods.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Creates a deep copy of the given object using JSON serialization and deserialization.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="self">The object to be deep copied.</param>
        /// <returns>A deep copy of the given object.</returns>
        public static T DeepCopy<T>(this T self)
        {
            // Only members that Json.NET serializes and can set back are copied. Other state is
            // lost or defaulted on the copy.
            var serialized = JsonConvert.SerializeObject(self);
            return JsonConvert.DeserializeObject<T>(serialized);
        }

        /// <summary>
        /// Splits a semicolon-separated parameter value string into a list of strings.
        /// </summary>
        /// <param name="value">The value of the parameter string value to be split.</param>
        /// <returns>The split list of values.</returns>
        public static List<string> SplitParamValue(this string value)
        {
            List<string> valueList = new List<string>();
            if (!string.IsNullOrEmpty(value))
            {
                // Values are only split when they contain a ';'.
                if (value.Contains(';'))
                {
                    // Empty entries are kept, so "1;;0" gives three items and "1;0;" ends with an
                    // empty item.
                    valueList = value.Split(';').ToList();
                }
                else
                {
                    valueList.Add(value);
                }
            }
            return valueList;
        }

        /// <summary>
        /// Joins a list of strings into a semicolon-separated string.
        /// </summary>
        /// <param name="itemList">The list of items to be joined.</param>
        /// <returns>The joined string.</returns>
        public static string JoinParamValues(this List<string> itemList)
        {
            var itemRelay = string.Join(";", itemList);
            // Only one trailing ';' is removed, and only when the last item is empty. For example,
            // ["1","0",""] gives "1;0".
            if (itemRelay.EndsWith(";"))
                itemRelay = itemRelay.Substring(0, itemRelay.Length - 1);
            return itemRelay;
        }
    }
}
