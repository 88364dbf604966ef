/*
 * Static helpers for binary digit strings, ordering of "id:number" strings and numeric type
 * checks. BinaryToDecimal calls Power for each place value. RemoveUnwantedZeros relies on
 * IsNumericType to reject non-numeric structs before it round-trips the value through a string.
 */
using System;
using System.Linq;

namespace DravaDex.Library
{
    public static class CommonLib
    {
        /// <summary>
        /// Builds the digits by repeated division by 2, putting each remainder in front. For
        /// example, 5 gives "1", then "01", then the leftover quotient 1 gives "101", which is
        /// left-padded with zeros to length (32 by default). Longer results are not cut.
        /// </summary>
        public static string ConvertDecimalToBinary(long value, int length = 32)
        {
            long decimalValue = value;
            string binaryNumber = "";

            while (decimalValue > 1)
            {
                binaryNumber = Convert.ToString(Convert.ToInt32(decimalValue % 2)) + binaryNumber;
                decimalValue /= 2;
            }

            binaryNumber = Convert.ToString(decimalValue) + binaryNumber;

            if (binaryNumber.Length < length)
            {
                for (int idx = length - binaryNumber.Length; idx > 0; --idx)
                {
                    binaryNumber = "0" + binaryNumber;
                }
            }

            return binaryNumber;
        }

        /// <summary>
        /// This uses the same division as the long overload, but a result shorter than 15 digits is
        /// padded to 16. The loop runs from 15 minus the length down to 0 inclusive, so "101" gets
        /// 13 zeros.
        /// </summary>
        public static string ConvertDecimalToBinary(int value)
        {
            int decimalValue = value;
            string binaryNumber = "";

            while (decimalValue > 1)
            {
                binaryNumber = Convert.ToString(Convert.ToInt32(decimalValue % 2)) + binaryNumber;
                decimalValue /= 2;
            }

            binaryNumber = Convert.ToString(decimalValue) + binaryNumber;
            if (binaryNumber.Length < 15)
            {
                for (int idx = 15 - binaryNumber.Length; idx >= 0; --idx)
                {
                    binaryNumber = "0" + binaryNumber;
                }
            }

            return binaryNumber;
        }

        /// <summary>
        /// Returns 2 to the power n with one recursive call per step; Power(3) is 2*2*2*1 = 8. n
        /// must be 0 or more to reach the base case.
        /// </summary>
        public static int Power(int n)
        {
            if (n == 0)
            {
                return 1;
            }
            else
            {
                return 2 * Power(n - 1);
            }
        }

        /// <summary>
        /// Reverses the string so each index equals its place value, then adds each digit times 2
        /// to the power of its index. "1011" reverses to "1101", giving 1 + 2 + 0 + 8 = 11. Any
        /// non-digit character makes int.Parse throw.
        /// </summary>
        public static int BinaryToDecimal(string binaryNo)
        {
            string value = binaryNo;
            string reversedValue = "";
            for (int index = value.Length - 1; index >= 0; --index)
            {
                reversedValue += value[index].ToString();
            }

            int result = 0;
            for (int index = 0; index < reversedValue.Length; ++index)
            {
                int power = Power(index);
                result += (power * (int.Parse(reversedValue[index].ToString())));
            }

            return result;
        }

        /// <summary>
        /// The signature fits Comparison&lt;string&gt; for sorting. Because the number part is
        /// compared as an integer, "N1:9" sorts before "N1:10", though plain text order would put
        /// it after.
        /// </summary>
        public static int Compare(string x, string y)
        {
            // Split the strings into node ID and number substrings
            string[] xSubstrings = x.Split(':');
            string[] ySubstrings = y.Split(':');

            // Each string needs exactly one ':'; none or more than one throws ArgumentException.
            if (xSubstrings.Length != 2 || ySubstrings.Length != 2)
            {
                throw new ArgumentException("Invalid input format");
            }

            string xNodeId = xSubstrings[0];
            string yNodeId = ySubstrings[0];

            int xNumber, yNumber;
            if (!int.TryParse(xSubstrings[1], out xNumber) || !int.TryParse(ySubstrings[1], out yNumber))
            {
                throw new ArgumentException("Invalid numeric part");
            }

            // Compare the node ID substrings
            int nodeIdComparison = String.Compare(xNodeId, yNodeId, StringComparison.Ordinal);
            if (nodeIdComparison != 0)
            {
                return nodeIdComparison;
            }

            // If the node ID substrings are the same, compare the numeric parts
            return xNumber.CompareTo(yNumber);
        }

        /// <summary>
        /// Called as value.RemoveUnwantedZeros(). The generic constraint also admits structs such
        /// as DateTime, hence the runtime check. The effect shows for decimal, whose text keeps its
        /// scale: 1.500m becomes "1.5" and returns 1.5m, while float and double text already has no
        /// trailing zeros.
        /// </summary>
        public static T RemoveUnwantedZeros<T>(this T value) where T : struct, IComparable, IFormattable, IConvertible
        {
            // Ensure the type is a numeric type
            if (!typeof(T).IsNumericType())
            {
                throw new ArgumentException("Unsupported data type. Only numeric types are supported.");
            }

            // Convert the value to a string
            string str = value.ToString();

            // Remove trailing zeros of the fractional part only
            if (str.Contains(".") && !str.Contains("E") && !str.Contains("e"))
            {
                // The '.' test keeps whole numbers like 100 intact, and skipping exponent forms
                // leaves text such as "1E+20" unchanged.
                str = str.TrimEnd('0');
            }

            // Remove trailing dot if present
            if (str.EndsWith("."))
            {
                str = str.TrimEnd('.');
            }

            // Convert back to the original numeric type and return
            return (T)Convert.ChangeType(str, typeof(T));
        }

        /// <summary>
        /// Returns true only for the eleven listed numeric types; char, bool and nullable forms
        /// return false.
        /// </summary>
        public static bool IsNumericType(this Type type)
        {
            if (type == typeof(int) ||
                type == typeof(uint) ||
                type == typeof(long) ||
                type == typeof(ulong) ||
                type == typeof(short) ||
                type == typeof(ushort) ||
                type == typeof(byte) ||
                type == typeof(sbyte) ||
                type == typeof(float) ||
                type == typeof(double) ||
                type == typeof(decimal))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
