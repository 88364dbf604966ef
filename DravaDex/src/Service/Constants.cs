/*
 * Holds shared string constants: a comma-separated list of group names and three labels for binary
 * and analog input/output groups.
 */
namespace DravaDex.Service
{
    public class Constants
    {
        public const string notChannelData = "Identification, Logic Functions, External Inputs, GOOSE Virtual Inputs, Fault Locator, Meter Groups, Class Data, DNP_AI, Channel Group";

        public const string BIDetector = "Binary Inputs";

        public const string BODetector = "Binary Outputs";

        public const string AIDetector = "Analog Inputs";
    }
}
