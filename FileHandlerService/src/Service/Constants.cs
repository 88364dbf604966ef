/*
 * Holds group-name strings; notChannelData is a comma-separated list that SetSettingName splits
 * and trims to choose which groups name their settings by bare ID.
 */
namespace FileHandlerService.Service
{
    public class Constants
    {
        public const string notChannelData = "Logic Functions, External Inputs, GOOSE Virtual Inputs, Fault Locator, Meter Groups, Class Data, DNP_AI, Channel Group";
        public const string BIDetector = "Binary Inputs";
        public const string BODetector = "Binary Outputs";
        public const string AIDetector = "Analog Inputs";

    }
}
