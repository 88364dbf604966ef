// Stand-in for QuestPDF, which no registry serves: only the members ExportToPdf.cs calls,
// rendering through MigraDocCore.
using QuestPDF.Fluent;

namespace QuestPDF.Infrastructure
{
    public enum Unit
    {
        Centimetre
    }

    /// <summary>
    /// A slot of the page. Each layout call records its setting on this slot and returns it,
    /// so a chain such as Padding(5).Table(...) describes one element. Content callbacks run at
    /// once, before the call returns.
    /// </summary>
    public interface IContainer
    {
        void Column(Action<ColumnDescriptor> handler);

        void Row(Action<RowDescriptor> handler);

        void Table(Action<TableDescriptor> handler);

        TextSpanDescriptor Text(string text);

        void Text(Action<TextDescriptor> handler);

        IContainer Element(Func<IContainer, IContainer> handler);

        IContainer ShowOnce();

        IContainer ShowEntire();

        IContainer EnsureSpace(float minHeight);

        IContainer ExtendHorizontal();

        IContainer MinimalBox();

        IContainer AlignCenter();

        IContainer AlignLeft();

        IContainer AlignMiddle();

        IContainer Padding(float value);

        IContainer PaddingLeft(float value);

        IContainer PaddingVertical(float value);

        IContainer PaddingHorizontal(float value);

        IContainer Border(float value);

        IContainer BorderColor(string color);

        IContainer Background(string color);
    }

    /// <summary>
    /// A table cell slot.
    /// </summary>
    public interface ITableCellContainer : IContainer
    {
        ITableCellContainer ColumnSpan(uint value);
    }
}
