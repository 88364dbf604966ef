namespace FileHandlerService.Library
{
    /// <summary>
    /// Trigger mode codes of the high speed recording (key TRANS_TRIGGER_MODE of [RECORD]).
    /// </summary>
    public enum TransTriggerMode
    {
        EDGE,
        DURATION
    }
}
