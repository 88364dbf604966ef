using System;
using System.Linq;

namespace AlveTro.Library
{
    /// <summary>
    /// This contains common methods
    /// </summary>
    public static class CommonLib
    {
        /// <summary>
        /// Description:
        /// To convert decimal(digits only) value to binary
        /// </summary>
        /// <param name="value">long
        /// Decimal number
        /// </param>
        /// <param name="length">int, Optional, default 32, 
        /// Fix string length with at least 1 character if it is even less than 32
        /// </param>
        /// <returns>
        /// binary number
        /// </returns>
        public static string ConvertDecimalToBinary(long value, int length = 32)
        {
            long number = value;
            string bn = "";
            // Only the whole-number part is built; a value of 0 or less ends the loop at once and
            // is written as it stands, sign included for negatives.
            while (number > 1)
            {
                bn = Convert.ToString(Convert.ToInt32(number % 2)) + bn;
                number = number / 2;
            }
            // The remaining top bit, 0 or 1, is added last.
            bn = Convert.ToString(number) + bn; // 最后一个
            if (bn.Length < length)
            {
                // Pads to length; a longer result is not trimmed, e.g. 5 with length 4 gives
                // "0101".
                for (int i = length - bn.Length; i > 0; i--)
                    bn = "0" + bn;
            }
            return bn;
        }
        /// <summary>
        /// Description:
        /// To convert decimal value to 15(default) digits of binary
        /// </summary>
        /// <param name="value">
        /// Decimal number
        /// </param>
        /// <returns>
        /// binary number
        /// </returns>
        public static string ConvertDecimalToBinary(int value)
        {
            int number = value;
            string bn = "";
            while (number > 1)
            {
                bn = Convert.ToString(Convert.ToInt32(number % 2)) + bn;
                number = number / 2;
            }
            bn = Convert.ToString(number) + bn; // 最后一个

            //15 bit for Breaker Status
            if (bn.Length < 15)
            {
                // Pads to 15 digits: 5 becomes "000000000000101".
                for (int i = 15 - bn.Length; i > 0; i--)
                    bn = "0" + bn;
            }
            return bn;
        }
        /// <summary>
        /// To find the Power Integer value
        /// </summary>
        /// <param name="n">integer</param>
        /// <returns>integer</returns>
        public static int Power(int n)
        {
            if (n == 0)
            {
                return 1;
            }
            else
            {
                return (2 * Power(n - 1));
            }
        }
        /// <summary>
        /// To Convert Binary to Decimal value
        /// </summary>
        /// <param name="binaryNo">string, Binary No</param>
        /// <returns>integer</returns>
        public static int BinaryToDecimal(string binaryNo)
        {
            // The string is reversed so that index a has weight 2^a, e.g. "101" gives 1+0+4 = 5.
            string binry = binaryNo;
            string newbm = "";
            for (int i = binry.Length - 1; i >= 0; i--)
            {
                newbm += binry[i].ToString();
            }
            int decimalValue = 0;
            for (int a = 0; a < newbm.Length; a++)
            {
                int number = Power(a);
                // Any character that is not a digit throws; a digit above 1 is used as its own
                // value, e.g. "12" gives 1*2 + 2*1 = 4.
                decimalValue += number * int.Parse(newbm[a].ToString());
            }
            return decimalValue;
        }
        /// <summary>
        /// To Compare it contains AI: for sort in Order by
        /// </summary>
        /// <param name="x">string (contains AI:)</param>
        /// <param name="y">string (contains AI:)</param>
        /// <returns>integer value</returns>
        public static int Compare(string x, string y)
        {
            // Split the strings at ':'
            string[] partsX = x.Split(':');
            string[] partsY = y.Split(':');

            // Check if both strings have the expected format "AI: [Number]"
            if (partsX.Length != 2 || partsY.Length != 2)
                throw new ArgumentException("Invalid input format");

            string prefixX = partsX[0];
            string prefixY = partsY[0];
            string valueX = partsX[1];
            string valueY = partsY[1];

            int numValueX, numValueY;
            if (!int.TryParse(valueX, out numValueX) || !int.TryParse(valueY, out numValueY))
                throw new ArgumentException("Invalid numeric part");

            // Now, compare based on prefix and numeric value
            int prefixComparison = string.Compare(prefixX, prefixY, StringComparison.Ordinal);
            // Prefixes compare by ordinal, so upper case sorts before lower; the number then gives
            // "AI:2" before "AI:10".
            if (prefixComparison != 0)
                return prefixComparison;
            else
                return numValueX.CompareTo(numValueY);
        }
        /// <summary>
        /// To Remove the Unwanted Zeros in the Decimal value, used to decide the decimal value for Deadband.
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="value">decimal value</param>
        /// <returns>decimal value</returns>
        /// <exception cref="ArgumentException">based on the value</exception>
        public static T RemoveUnwantedZeros<T>(T value) where T : struct, IComparable, IFormattable, IConvertible
        {
            if (!IsNumericType(typeof(T)))
            {
                throw new ArgumentException("Unsupported data type. Only numeric types are supported.");
            }

            // ToString uses the current culture; with a comma as the decimal mark nothing is
            // trimmed.
            string str = value.ToString();

            if (str.Contains('.'))
            {
                // Remove trailing zeros
                str = str.TrimEnd('0');

                // If the decimal point is the last character, remove it
                if (str.EndsWith("."))
                {
                    str = str.TrimEnd('.');
                }
            }

            // E.g. 1.500m gives "1.5", which keeps fewer decimal digits.
            return (T)Convert.ChangeType(str, typeof(T));
        }

        /// <summary>
        /// Checks whether the given type is a numeric type.
        /// </summary>
        /// <param name="type">The type to check.</param>
        /// <returns>True if the type is numeric, false otherwise.</returns>
        public static bool IsNumericType(this Type type)
        {
            return type == typeof(int) || type == typeof(uint) ||
                   type == typeof(long) || type == typeof(ulong) ||
                   type == typeof(short) || type == typeof(ushort) ||
                   type == typeof(byte) || type == typeof(sbyte) ||
                   type == typeof(float) || type == typeof(double) ||
                   type == typeof(decimal);
        }
    }
}
