/*
 * Static helpers for number text: turning integers into zero-padded binary digit strings and back,
 * powers of two, comparing "name:number" strings by name and then by number, and trimming trailing
 * fractional zeros from numeric values. BinaryToDecimal relies on Power for each digit's weight.
 * RemoveUnwantedZeros relies on the IsNumericType extension to reject non-numeric type arguments.
 * No state is kept; each method works only on its arguments.
 */
using System;

namespace QuadeVo.Library
{
    public static class CommonLib
    {
        /// <summary>
        /// Builds the digits by repeated halving, putting each remainder in front, then left-pads
        /// with zeros up to length; longer results are never cut. Example: 5 leaves remainders 1
        /// and 0 with x = 1, so "101", then 29 zeros in front for the default length of 32.
        /// </summary>
        public static string ConvertDecimalToBinary(long value, int length = 32)
        {
            long x = value;
            string returnValue = string.Empty;
            while (x > 1)
            {
                returnValue = Convert.ToString(Convert.ToInt32(x % 2)) + returnValue;
                x = x / 2;
            }
            // The loop stops when x is 0 or 1, and that value becomes the leading digit, so an
            // input of 0 yields "0" before padding.
            returnValue = Convert.ToString(x) + returnValue;
            if (returnValue.Length < length)
            {
                for (int i = length - returnValue.Length; i > 0; i--)
                {
                    returnValue = "0" + returnValue;
                }
            }

            return returnValue;
        }

        public static string ConvertDecimalToBinary(int value)
        {
            int x = value;
            string returnValue = string.Empty;
            while (x > 1)
            {
                returnValue = Convert.ToString(Convert.ToInt32(x % 2)) + returnValue;
                x = x / 2;
            }
            returnValue = Convert.ToString(x) + returnValue;
            // The padding loop runs down to 0 inclusive, so it adds 16 minus the current length in
            // zeros. Example: 5 gives "101" plus 13 zeros, 16 characters in all; a 15-digit result
            // gets no padding and stays 15 long.
            if (returnValue.Length < 15)
            {
                for (int i = 15 - returnValue.Length; i >= 0; i--)
                {
                    returnValue = "0" + returnValue;
                }
            }

            return returnValue;
        }

        public static int Power(int n)
        {
            if (n == 0)
                return 1;
            // Recursive 2 to the power n; n must be 0 or more, and results from n = 31 up do not
            // fit in int.
            return 2 * Power(n - 1);
        }

        /// <summary>
        /// Reverses the text so that index i holds the digit of weight 2^i. Example: "110" reversed
        /// is "011", giving 0·1 + 1·2 + 1·4 = 6. An empty string returns 0, and a non-digit
        /// character makes int.Parse throw FormatException.
        /// </summary>
        public static int BinaryToDecimal(string binaryNo)
        {
            string str = binaryNo;
            string strReverse = "";
            for (int i = str.Length - 1; i >= 0; i--)
            {
                strReverse = strReverse + str[i];
            }

            int num = 0;
            for (int i = 0; i < strReverse.Length; i++)
            {
                int decimalequivalent = Power(i);
                num = num
                      + decimalequivalent
                      * (int.Parse(strReverse[i].ToString()));
            }

            return num;
        }

        public static int Compare(string x, string y)
        {
            //Incase the values being compared have : seperator we need to compare seperately
            string[] xParts = x.Split(':');
            string[] yParts = y.Split(':');

            // Each input must contain exactly one ':'; anything else throws before any comparison
            // is made.
            if (xParts.Length != 2 || yParts.Length != 2)
            {
                throw new ArgumentException("Invalid input format");
            }

            string xName = xParts[0];
            string yName = yParts[0];

            int xNumber, yNumber;
            if (!int.TryParse(xParts[1], out xNumber) || !int.TryParse(yParts[1], out yNumber))
            {
                throw new ArgumentException("Invalid numeric part");
            }

            // Names are compared ordinally, by character code and case-sensitive, and the numbers
            // only break ties, so "A:9" sorts before "A:10" even though plain text order would put
            // "10" first.
            int nameComparison = String.Compare(xName, yName, StringComparison.Ordinal);
            if (nameComparison != 0)
            {
                return nameComparison;
            }
            return xNumber.CompareTo(yNumber);
        }

        public static T RemoveUnwantedZeros<T>(T value) where T : struct, IComparable, IFormattable, IConvertible
        {
            if (!typeof(T).IsNumericType())
            {
                throw new ArgumentException("Unsupported data type. Only numeric types are supported.");
            }

            // Convert the input to a string representation
            string sTempVal = value.ToString();

            // Remove unwanted zeros
            if (sTempVal.Contains("."))
            {
                // Trimming runs only when the text contains a '.', so integer text such as "100"
                // keeps its zeros. Example: 1.500m gives "1.500" and then "1.5"; 2.000m gives "2."
                // and then "2". ToString uses the current culture, so text with another decimal
                // mark passes through as is.
                sTempVal = sTempVal.TrimEnd('0');
                if (sTempVal.EndsWith("."))
                {
                    sTempVal = sTempVal.TrimEnd('.');
                }
            }

            // Convert the cleaned-up string back to the original data type
            return (T)Convert.ChangeType(sTempVal, typeof(T));
        }

        /// <summary>
        /// Accepts the eight integer types plus float, double and decimal; char, bool and every
        /// other type return false.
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

            return false;
        }
    }
}
