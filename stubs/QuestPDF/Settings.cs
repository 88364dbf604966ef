// Stand-in for QuestPDF, which no registry serves: only the members ExportToPdf.cs calls,
// rendering through MigraDocCore.
namespace QuestPDF
{
    /// <summary>
    /// Global settings. The threshold is kept for the caller; MigraDocCore lays out the whole
    /// document in one pass and has no layout iteration limit to apply it to.
    /// </summary>
    public static class Settings
    {
        public static int DocumentLayoutExceptionThreshold { get; set; }
    }
}
