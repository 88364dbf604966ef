/*
 * Holds a primary and a secondary value with a unit text that starts empty; both values stay at
 * the double default of 0 until set.
 */
namespace FileHandlerService.Library
{
    public class TurnsRatio
    {
        public double fPrimary;      
        public double fSecondary;
        public string sUnit;
        //**********************************************************************************
        //FUNCTION: Constructor
        //**********************************************************************************
        public TurnsRatio()
        {
            sUnit = string.Empty;
        }
    }
}
