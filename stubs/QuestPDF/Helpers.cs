// Stand-in for QuestPDF, which no registry serves: only the members ExportToPdf.cs calls,
// rendering through MigraDocCore.
namespace QuestPDF.Helpers
{
    /// <summary>
    /// Page size in points.
    /// </summary>
    public class PageSize
    {
        public PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    public static class PageSizes
    {
        /// <summary>
        /// 210 x 297 mm.
        /// </summary>
        public static PageSize A4 => new PageSize(595.28f, 841.89f);
    }
}
