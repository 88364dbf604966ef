/*
 * Converts whole numbers to zero-padded binary text; AnalogInput uses the long form to expand
 * detector flag values into bit lists.
 */
namespace FileHandlerService.Library
{
    public static class CommonLib
    {
        public static string ConvertDecimalToBinary(long value)
        {
            long _val = value;
            string binary = "";
            //Decimal to binary conversion    
            while (_val > 1)
            {
                binary = Convert.ToString(Convert.ToInt32(_val % 2)) + binary;
                _val = _val / 2;
            }
            binary = Convert.ToString(_val) + binary;

            // Padding to 32 characters turns 5 into 29 zeros followed by "101"; values needing
            // more than 32 digits are returned longer, without padding.
            if (binary.Length < 32)
            {
                for (int i = (32 - binary.Length); i > 0; i--)
                {
                    binary = "0" + binary;
                }
            }

            return binary;
        }

        /// <summary>
        /// Extension form for int that pads to 16 characters instead: the loop runs from 15 minus
        /// the length down to 0, adding 16 minus the length zeros.
        /// </summary>
        public static string ConvertDecimalToBinary(this int value)
        {
            int _val = value;
            string binary = "";
            //Decimal to binary conversion    
            while (_val > 1)
            {
                binary = Convert.ToString(Convert.ToInt32(_val % 2)) + binary;
                _val = _val / 2;
            }
            binary = Convert.ToString(_val) + binary;

            if (binary.Length < 16)
            {
                for (int i = (15 - binary.Length); i >= 0; i--)
                {
                    binary = "0" + binary;
                }
            }

            return binary;
        }
    }
}
