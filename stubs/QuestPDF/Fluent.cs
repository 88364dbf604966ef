// Stand-in for QuestPDF, which no registry serves: only the members ExportToPdf.cs calls,
// rendering through MigraDocCore.
using QuestPDF.Helpers;
using QuestPDF.Infrastructure;

namespace QuestPDF.Fluent
{
    /// <summary>
    /// A document recorded from the Create callback and laid out to MigraDocCore by GeneratePdf.
    /// </summary>
    public class Document : IDocumentContainer
    {
        internal List<PageDescriptor> Pages { get; } = new List<PageDescriptor>();

        private Document()
        {
        }

        public static Document Create(Action<IDocumentContainer> handler)
        {
            var document = new Document();
            handler(document);
            return document;
        }

        public void Page(Action<PageDescriptor> handler)
        {
            var page = new PageDescriptor();
            Pages.Add(page);
            handler(page);
        }

        /// <summary>
        /// Writes the PDF; throws when it cannot be laid out or written.
        /// </summary>
        public void GeneratePdf(string filePath)
        {
            MigraDocLayout.Render(this).Save(filePath);
        }
    }

    public interface IDocumentContainer
    {
        /// <summary>
        /// Adds a page section; every section starts on a new page.
        /// </summary>
        void Page(Action<PageDescriptor> handler);
    }

    public class PageDescriptor
    {
        internal PageSize PageSize { get; private set; } = PageSizes.A4;

        internal float MarginPoints { get; private set; }

        internal TextStyle TextStyle { get; private set; } = new TextStyle();

        internal Container HeaderSlot { get; } = new Container();

        internal Container ContentSlot { get; } = new Container();

        internal Container FooterSlot { get; } = new Container();

        public void Size(PageSize pageSize) => PageSize = pageSize;

        public void Margin(float value, Unit unit) => MarginPoints = unit == Unit.Centimetre ? value * 72f / 2.54f : value;

        /// <summary>
        /// The page stays the paper's own white; MigraDocCore draws no page background.
        /// </summary>
        public void PageColor(string color)
        {
        }

        public void DefaultTextStyle(Func<TextStyle, TextStyle> handler) => TextStyle = handler(new TextStyle());

        public IContainer Header() => HeaderSlot;

        public IContainer Content() => ContentSlot;

        public IContainer Footer() => FooterSlot;
    }

    public class TextStyle
    {
        internal float? Size { get; private set; }

        public TextStyle FontSize(float value)
        {
            Size = value;
            return this;
        }
    }

    public class ColumnDescriptor
    {
        internal List<Container> Items { get; } = new List<Container>();

        public IContainer Item()
        {
            var item = new Container();
            Items.Add(item);
            return item;
        }
    }

    public class RowDescriptor
    {
        internal float SpacingPoints { get; private set; }

        internal List<Container> Items { get; } = new List<Container>();

        public void Spacing(float value) => SpacingPoints = value;

        public IContainer AutoItem() => RelativeItem(0);

        public IContainer RelativeItem(float size)
        {
            var item = new Container();
            Items.Add(item);
            return item;
        }
    }

    public class TableDescriptor
    {
        internal TableColumnsDefinitionDescriptor Columns { get; } = new TableColumnsDefinitionDescriptor();

        internal TableCellDescriptor HeaderCells { get; } = new TableCellDescriptor();

        internal TableCellDescriptor BodyCells { get; } = new TableCellDescriptor();

        public void ColumnsDefinition(Action<TableColumnsDefinitionDescriptor> handler) => handler(Columns);

        /// <summary>
        /// Header rows repeat on every page the table spans.
        /// </summary>
        public void Header(Action<TableCellDescriptor> handler) => handler(HeaderCells);

        /// <summary>
        /// Cells fill the rows in call order, left to right.
        /// </summary>
        public ITableCellContainer Cell() => BodyCells.Cell();
    }

    public class TableColumnsDefinitionDescriptor
    {
        /// <summary>
        /// Per column: a width in points, or null for a share of the remaining width.
        /// </summary>
        internal List<float?> Widths { get; } = new List<float?>();

        public void ConstantColumn(float width) => Widths.Add(width);

        public void RelativeColumn() => Widths.Add(null);
    }

    public class TableCellDescriptor
    {
        internal List<Container> Cells { get; } = new List<Container>();

        public ITableCellContainer Cell()
        {
            var cell = new Container();
            Cells.Add(cell);
            return cell;
        }
    }

    /// <summary>
    /// Text of one style.
    /// </summary>
    public class TextSpanDescriptor
    {
        internal TextSpanDescriptor(string text)
        {
            Text = text;
        }

        internal string Text { get; }

        internal bool IsBold { get; private set; }

        internal bool IsUnderlined { get; private set; }

        internal float? Size { get; private set; }

        internal string? Color { get; private set; }

        /// <summary>
        /// Drawn bold: the font has no semi-bold face.
        /// </summary>
        public TextSpanDescriptor SemiBold() => Bold();

        public TextSpanDescriptor Bold()
        {
            IsBold = true;
            return this;
        }

        public TextSpanDescriptor Underline()
        {
            IsUnderlined = true;
            return this;
        }

        public TextSpanDescriptor FontSize(float value)
        {
            Size = value;
            return this;
        }

        public TextSpanDescriptor FontColor(string color)
        {
            Color = color;
            return this;
        }
    }

    /// <summary>
    /// A line of text parts: plain text, the current page number and the total page count.
    /// </summary>
    public class TextDescriptor
    {
        internal const string CurrentPageNumberPart = "\0page";

        internal const string TotalPagesPart = "\0pages";

        internal TextStyle TextStyle { get; private set; } = new TextStyle();

        internal List<string> Parts { get; } = new List<string>();

        public void DefaultTextStyle(Func<TextStyle, TextStyle> handler) => TextStyle = handler(new TextStyle());

        public void Span(string text) => Parts.Add(text);

        public void CurrentPageNumber() => Parts.Add(CurrentPageNumberPart);

        /// <summary>
        /// The page count of the whole document.
        /// </summary>
        public void TotalPages() => Parts.Add(TotalPagesPart);
    }

    /// <summary>
    /// The one slot type. Paddings add up along a chain; alignment, border and background keep the
    /// last value set. Its content is a column, row, table or text.
    /// </summary>
    internal class Container : ITableCellContainer
    {
        internal object? Content { get; private set; }

        internal bool IsShownOnce { get; private set; }

        internal uint Span { get; private set; } = 1;

        internal float Left { get; private set; }

        internal float Right { get; private set; }

        internal float Top { get; private set; }

        internal float Bottom { get; private set; }

        internal bool IsCentered { get; private set; }

        internal bool IsMiddle { get; private set; }

        internal float BorderWidth { get; private set; }

        internal string? BorderColorValue { get; private set; }

        internal string? BackgroundColor { get; private set; }

        public void Column(Action<ColumnDescriptor> handler) => handler((ColumnDescriptor)(Content = new ColumnDescriptor()));

        public void Row(Action<RowDescriptor> handler) => handler((RowDescriptor)(Content = new RowDescriptor()));

        public void Table(Action<TableDescriptor> handler) => handler((TableDescriptor)(Content = new TableDescriptor()));

        public TextSpanDescriptor Text(string text) => (TextSpanDescriptor)(Content = new TextSpanDescriptor(text));

        public void Text(Action<TextDescriptor> handler) => handler((TextDescriptor)(Content = new TextDescriptor()));

        public IContainer Element(Func<IContainer, IContainer> handler) => handler(this);

        /// <summary>
        /// Shown on the first page of its page section only.
        /// </summary>
        public IContainer ShowOnce() => Set(() => IsShownOnce = true);

        /// <summary>
        /// A MigraDocCore table row is never split across pages, so this needs nothing more.
        /// </summary>
        public IContainer ShowEntire() => this;

        /// <summary>
        /// A row that does not fit moves whole to the next page, so this needs nothing more.
        /// </summary>
        public IContainer EnsureSpace(float minHeight) => this;

        /// <summary>
        /// Text already takes the full width of its slot.
        /// </summary>
        public IContainer ExtendHorizontal() => this;

        /// <summary>
        /// A table is already as high as its rows.
        /// </summary>
        public IContainer MinimalBox() => this;

        public IContainer AlignCenter() => Set(() => IsCentered = true);

        public IContainer AlignLeft() => Set(() => IsCentered = false);

        public IContainer AlignMiddle() => Set(() => IsMiddle = true);

        public IContainer Padding(float value) => PaddingVertical(value).PaddingHorizontal(value);

        public IContainer PaddingLeft(float value) => Set(() => Left += value);

        public IContainer PaddingVertical(float value) => Set(() => { Top += value; Bottom += value; });

        public IContainer PaddingHorizontal(float value) => Set(() => { Left += value; Right += value; });

        public IContainer Border(float value) => Set(() => BorderWidth = value);

        public IContainer BorderColor(string color) => Set(() => BorderColorValue = color);

        public IContainer Background(string color) => Set(() => BackgroundColor = color);

        public ITableCellContainer ColumnSpan(uint value)
        {
            Span = value;
            return this;
        }

        private Container Set(Action change)
        {
            change();
            return this;
        }
    }
}
