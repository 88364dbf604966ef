namespace DravaDex.Library
{
    /// <summary>
    /// The hardware model codes of IO_MODEL in [ID]. Each code sets the EI and output counts of
    /// the relay type (see Device.UpdateListData).
    /// </summary>
    public enum CATEGORY
    {
        RELAY = 1,
        TESLA = 2,
        BESS = 3,
        HMI_20 = 4
    }
}
