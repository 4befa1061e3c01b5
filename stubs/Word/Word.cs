// Plain stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word): only the types and
// members this project's code calls, written from those calls. No Word runs; a document is kept in memory.
// Its file form (SaveAs, Documents.Open, InsertFile) is UTF-8 text, one line per paragraph; a field is written
// as {CODE}; a line ending in a tab is a table row whose cells each end in a tab (a paragraph mark inside a
// cell is written as \v); a page/section break is a form feed. Layout settings only hold their values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

[assembly: InternalsVisibleTo("AxInterop.DSOFramer")]

namespace Microsoft.Office.Interop.Word {
    public interface _Application {
        bool Visible { get; set; }
        Documents Documents { get; }
        Selection Selection { get; }
        Application Application { get; }
        Document ActiveDocument { get; }
        Window ActiveWindow { get; }
        bool DisplayStatusBar { get; set; }
        bool ShowWindowsInTaskbar { get; set; }
        bool ShowStartupDialog { get; set; }
        float CentimetersToPoints(float Centimeters);
        void Quit(bool SaveChanges);
    }

    [ComImport, Guid("4058f524-6da7-432e-ba42-92e2d9ed6403"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application { }

    public class ApplicationClass : Application {
        public ApplicationClass() { Documents = new Documents(this); }
        public bool Visible { get; set; }
        public Documents Documents { get; }
        public Application Application => this;
        public Document ActiveDocument => Documents.Active;
        public Selection Selection => ActiveDocument?.sel;
        public Window ActiveWindow => ActiveDocument?.ActiveWindow;
        public bool DisplayStatusBar { get; set; }
        public bool ShowWindowsInTaskbar { get; set; }
        public bool ShowStartupDialog { get; set; }
        public float CentimetersToPoints(float Centimeters) => Centimeters * 72f / 2.54f;
        public void Quit(bool SaveChanges) {
            foreach (var d in Documents.list.ToList()) d.ActiveWindow.Close(SaveChanges);
        }
    }

    public class Documents {
        readonly ApplicationClass app;
        internal readonly List<Document> list = new List<Document>();
        internal Documents(ApplicationClass app) { this.app = app; }
        /// <summary>
        /// The newest open document counts as active in this stub, while in Word the active
        /// document is the one whose window has focus.
        /// </summary>
        internal Document Active => list.Count == 0 ? null : list[list.Count - 1];
        internal Document Add() { var d = new Document(app); list.Add(d); return d; }
        /// <summary>
        /// ConfirmConversions and ReadOnly are ignored here, so a file opened this way can still be
        /// saved over, where Word would open it read-only.
        /// </summary>
        public Document Open(string FileName, bool ConfirmConversions = false, bool ReadOnly = false) {
            string text = Document.ReadText(FileName);
            var d = Add();
            d.Load(text);
            d.fullName = FileName;
            return d;
        }
    }

    internal class Story { internal string T = ""; }

    public class Field {
        internal WdFieldType type;
        internal string code;
    }

    public class Document {
        internal readonly ApplicationClass app;
        internal readonly List<object> parts = new List<object> { new Story() };
        internal readonly List<Field> fields = new List<Field>();
        internal readonly Dictionary<string, (Story s, int off)> bookmarks = new Dictionary<string, (Story, int)>();
        internal readonly Selection sel;
        internal string fullName = "";

        internal Document(ApplicationClass app) {
            this.app = app;
            sel = new Selection(this);
            ActiveWindow = new Window(this);
            MailMerge = new MailMerge(this);
            Bookmarks = new Bookmarks(this);
        }
        public Application Application => app;
        public MailMerge MailMerge { get; }
        public Window ActiveWindow { get; }
        public PageSetup PageSetup { get; } = new PageSetup();
        public Bookmarks Bookmarks { get; }
        public Tables Tables => new Tables(parts.OfType<Table>().ToList());
        public string FullName => fullName;
        public Range Range(int Start, int End) => new Range(this, Start, End);

        public void SaveAs(string FileName, params object[] Options) {
            // The Options, such as a file format, are ignored here, so the text form is written
            // whatever the extension, where Word writes the format asked for.
            if (Path.GetExtension(FileName) == "") FileName += ".doc";
            File.WriteAllText(FileName, ToText(), new UTF8Encoding(false));
            fullName = FileName;
        }

        internal static string ReadText(string path) {
            string t = File.ReadAllText(path, Encoding.UTF8);
            if (t.IndexOf('\0') >= 0) throw new NotSupportedException("Word stand-in: " + path + " is not a plain-text document; only text files can be opened here.");
            t = t.Replace("\r\n", "\n");
            return t.EndsWith("\n") ? t.Substring(0, t.Length - 1) : t;
        }

        internal string ToText() {
            var sb = new StringBuilder();
            foreach (var p in parts) {
                if (p is Story s) { sb.Append(s.T).Append('\n'); continue; }
                foreach (var row in ((Table)p).rows) {
                    foreach (var c in row) sb.Append(c.S.T.Replace('\n', '\v')).Append('\t');
                    sb.Append('\n');
                }
            }
            return sb.ToString();
        }

        internal void Load(string text) {
            parts.Clear();
            Story story = null; Table table = null;
            foreach (var line in text.Split('\n')) {
                if (line.EndsWith("\t")) {
                    if (table == null) { table = new Table(this); parts.Add(table); story = null; }
                    var row = line.Substring(0, line.Length - 1).Split('\t').Select(t => new Cell(table) { S = { T = t.Replace('\v', '\n') } }).ToList();
                    table.rows.Add(row);
                } else {
                    if (story == null) { story = new Story { T = line }; parts.Add(story); table = null; } else story.T += "\n" + line;
                }
            }
            if (!(parts.LastOrDefault() is Story)) parts.Add(new Story());
        }

        // Every story (the body and each table cell) has a place in one run of positions; each story is
        // followed by one mark (paragraph or cell end) and each table row by one more.
        internal IEnumerable<(Story s, int b, Cell c)> Slots() {
            int b = 0;
            foreach (var p in parts) {
                if (p is Story s) { yield return (s, b, null); b += s.T.Length + 1; continue; }
                foreach (var row in ((Table)p).rows) {
                    foreach (var c in row) { yield return (c.S, b, c); b += c.S.T.Length + 1; }
                    b++;
                }
            }
        }

        internal (Story s, int b, int off) Locate(int pos) {
            (Story s, int b, Cell c) last = default;
            foreach (var x in Slots()) {
                last = x;
                if (pos <= x.b + x.s.T.Length) return (x.s, x.b, Math.Max(0, pos - x.b));
            }
            return (last.s, last.b, last.s.T.Length);
        }

        internal int EndPos { get { var x = Slots().Last(); return x.b + x.s.T.Length; } }

        internal void Replace(int start, int end, string text) {
            var (s, b, i) = Locate(start);
            start = b + i;
            int n = Math.Max(0, Math.Min(end, b + s.T.Length) - start);
            s.T = s.T.Remove(i, n).Insert(i, text);
            int Fix(int p) => p >= start + n ? p + text.Length - n : p > start ? start + text.Length : p;
            sel.Start = Fix(sel.Start);
            sel.End = Fix(sel.End);
        }
    }

    public class Bookmarks {
        readonly Document d;
        internal Bookmarks(Document d) { this.d = d; }
        /// <summary>
        /// Only the selection's start is stored, and it does not move when text is later edited,
        /// while a Word bookmark spans the selection and moves with the text around it.
        /// </summary>
        public void Add(string Name) {
            var (s, b, i) = d.Locate(d.sel.Start);
            d.bookmarks[Name] = (s, i);
        }
    }

    public class PageSetup {
        public float PageWidth { get; set; } = 595.3f;
        public float LeftMargin { get; set; } = 90f;
        public float RightMargin { get; set; } = 90f;
        public TextColumns TextColumns { get; } = new TextColumns();
    }

    public class TextColumns {
        internal int count = 1;
        public void SetCount(int NumColumns) { count = NumColumns; }
        public int EvenlySpaced { get; set; }
        public int LineBetween { get; set; }
        public float Width { get; set; }
        public float Spacing { get; set; }
    }

    public class Range {
        readonly Document d;
        internal Range(Document d, int start, int end) { this.d = d; Start = start; End = Math.Max(start, end); }
        public int Start { get; }
        public int End { get; }
        public string Text {
            get { var (s, b, i) = d.Locate(Start); return s.T.Substring(i, Math.Max(0, Math.Min(End - b, s.T.Length) - i)); }
            set { d.Replace(Start, End, value ?? ""); }
        }
        public void Select() { d.sel.Start = Start; d.sel.End = End; }
    }

    public class Fields {
        readonly Document d;
        internal Fields(Document d) { this.d = d; }
        /// <summary>
        /// The field exists only as {code} text over the range plus an entry in the field list, and
        /// PreserveFormatting is ignored, while Word inserts a live field that shows its result.
        /// </summary>
        public Field Add(Range Range, WdFieldType Type, string Text, bool PreserveFormatting) {
            var f = new Field { type = Type, code = Text ?? "" };
            d.fields.Add(f);
            Range.Text = "{" + f.code + "}";
            return f;
        }
        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting) =>
            Add(Range, (WdFieldType)Convert.ToInt32(Type), Text as string, PreserveFormatting as bool? ?? false);
    }

    public class Selection {
        readonly Document d;
        internal int Start, End;
        internal string style;
        internal Selection(Document d) { this.d = d; }
        public Font Font { get; private set; } = new Font();
        public ParagraphFormat ParagraphFormat { get; private set; } = new ParagraphFormat();
        public PageSetup PageSetup => d.PageSetup;
        public Range Range => new Range(d, Start, End);
        public Fields Fields => new Fields(d);
        // A selection running from one cell to a cell of another row takes the block of cells between them.
        public Cells Cells {
            get {
                var hit = d.Slots().Where(x => x.c != null && x.b <= End && x.b + x.s.T.Length >= Start).Select(x => x.c).ToList();
                if (hit.Count < 2 || hit[0].t != hit[hit.Count - 1].t) return new Cells(hit);
                Cell a = hit[0], z = hit[hit.Count - 1];
                var rows = a.t.rows;
                int r1 = rows.FindIndex(r => r.Contains(a)), r2 = rows.FindIndex(r => r.Contains(z));
                int c1 = Math.Min(a.ColumnIndex, z.ColumnIndex), c2 = Math.Max(a.ColumnIndex, z.ColumnIndex);
                return new Cells(rows.Skip(r1).Take(r2 - r1 + 1).SelectMany(r => r.Skip(c1 - 1).Take(c2 - c1 + 1)).ToList());
            }
        }
        public Tables Tables => new Tables(Cells.l.Select(c => c.t).Distinct().ToList());
        public Borders Borders => new Borders(Cells.l);
        public void set_Style(object Style) { style = Convert.ToString(Style); }
        public void ClearFormatting() { style = null; Font = new Font(); ParagraphFormat = new ParagraphFormat(); }

        /// <summary>
        /// After a non-empty selection is replaced, the selection here covers the new text (Start
        /// stays and End moves to Start plus its length), while Word leaves the insertion point
        /// after it.
        /// </summary>
        public void TypeText(string Text) { d.Replace(Start, End, Text ?? ""); }
        public void TypeParagraph() { TypeText("\n"); }
        /// <summary>
        /// A continuous section break becomes a plain paragraph mark here and the other break type
        /// becomes a form feed plus a paragraph mark, while Word inserts a real section break.
        /// </summary>
        public void InsertBreak(WdBreakType Type) { TypeText(Type == WdBreakType.wdSectionBreakContinuous ? "\n" : "\f\n"); }
        /// <summary>
        /// The file's text goes into the current story as it is, so its tab-ended lines stay as
        /// text rather than becoming a table.
        /// </summary>
        public void InsertFile(string FileName) { TypeText(Document.ReadText(FileName)); }
        public void TypeBackspace() {
            if (Start < End) d.Replace(Start, End, "");
            else if (Start > 0) d.Replace(Start - 1, Start, "");
        }
        /// <summary>
        /// Unit is ignored and Count always counts characters, while Word deletes by the unit
        /// given.
        /// </summary>
        public void Delete(WdUnits Unit, int Count) { d.Replace(Start, Start < End ? End : Start + Count, ""); }

        void MoveTo(int p) { Start = End = Math.Max(0, Math.Min(p, d.EndPos)); }
        int LineStart(int p) { var (s, b, i) = d.Locate(p); return b + (i == 0 ? 0 : s.T.LastIndexOf('\n', i - 1) + 1); }
        int LineEnd(int p) { var (s, b, i) = d.Locate(p); int k = s.T.IndexOf('\n', i); return b + (k < 0 ? s.T.Length : k); }
        /// <summary>
        /// Lines here are paragraphs bounded by line breaks in the story, not the wrapped lines
        /// that Word's wdLine follows.
        /// </summary>
        public void HomeKey(WdUnits Unit) { MoveTo(Unit == WdUnits.wdStory ? 0 : LineStart(Start)); }
        public void EndKey(WdUnits Unit) { MoveTo(Unit == WdUnits.wdStory ? d.EndPos : LineEnd(End)); }
        /// <summary>
        /// Extend is ignored, so the selection collapses at the end point instead of growing to it
        /// as Word does with wdExtend.
        /// </summary>
        public void EndKey(WdUnits Unit, ref object Extend) { EndKey(Unit); }
        /// <summary>
        /// Unit is ignored, and the cursor goes to the start of the next paragraph or to the
        /// story's end rather than one line down in the same column.
        /// </summary>
        public void MoveDown(WdUnits Unit) { var (s, b, i) = d.Locate(End); int k = s.T.IndexOf('\n', i); MoveTo(k < 0 ? b + s.T.Length : b + k + 1); }
        /// <summary>
        /// Unit is ignored here and Count always counts characters.
        /// </summary>
        public void MoveLeft(object Unit, object Count) { MoveTo(Start - Convert.ToInt32(Count)); }
        public void MoveRight(object Unit, object Count) { MoveTo(End + Convert.ToInt32(Count)); }

        public void InsertRowsAbove(int NumRows) {
            var c = Cells.l.First();
            var t = c.t;
            int at = t.rows.FindIndex(r => r.Contains(c)), n = t.rows[at].Count;
            var added = new List<Cell>();
            for (int k = 0; k < NumRows; k++) {
                var row = Enumerable.Range(0, n).Select(_ => new Cell(t)).ToList();
                t.rows.Insert(at + k, row);
                added.AddRange(row);
            }
            new Cells(added).SelectAll();
        }
    }

    public class Font { public float Size { get; set; } }
    public class ParagraphFormat { public WdParagraphAlignment Alignment { get; set; } }

    public class Tables {
        readonly List<Table> l;
        internal Tables(List<Table> l) { this.l = l; }
        public int Count => l.Count;
        public Table this[int Index] => l[Index - 1];
    }

    public class Table {
        internal readonly Document d;
        internal readonly List<List<Cell>> rows = new List<List<Cell>>();
        internal Table(Document d) { this.d = d; }
        public Rows Rows => new Rows(this);
        public Columns Columns => new Columns(this);
        public Cell Cell(int Row, int Column) => rows[Row - 1][Column - 1];
    }

    public class Rows {
        readonly Table t;
        internal Rows(Table t) { this.t = t; }
        public int Count => t.rows.Count;
        public Row this[int Index] => new Row(t.rows[Index - 1]);
    }

    public class Row {
        readonly List<Cell> l;
        internal Row(List<Cell> l) { this.l = l; }
        public Cells Cells => new Cells(l);
        public void Select() { Cells.SelectAll(); }
    }

    public class Columns {
        readonly Table t;
        internal Columns(Table t) { this.t = t; }
        public Column this[int Index] => new Column(t, Index);
    }

    public class Column {
        readonly Table t; readonly int i;
        internal Column(Table t, int i) { this.t = t; this.i = i; }
        public Cells Cells => new Cells(t.rows.Where(r => r.Count >= i).Select(r => r[i - 1]).ToList());
    }

    public class Cells {
        internal readonly List<Cell> l;
        internal Cells(List<Cell> l) { this.l = l; }
        public int Count => l.Count;
        public Cell this[int Index] => l[Index - 1];
        internal void SelectAll() {
            var sel = l[0].t.d.sel;
            sel.Start = l.Min(c => c.Range.Start);
            sel.End = l.Max(c => c.Range.End);
        }
        // The first cell takes the text of all; the others are left empty.
        public void Merge() {
            // The merged cells stay in their rows here, so the row and column counts do not
            // change, while in Word they become one cell.
            l[0].S.T = string.Join("\n", l.Select(c => c.S.T).Where(t => t != ""));
            foreach (var c in l.Skip(1)) c.S.T = "";
            l[0].Select();
        }
    }

    public class Cell {
        internal readonly Table t;
        internal Story S = new Story();
        internal readonly Dictionary<WdBorderType, Border> borders = new Dictionary<WdBorderType, Border>();
        internal Cell(Table t) { this.t = t; }
        List<Cell> Row => t.rows.First(r => r.Contains(this));
        public bool WordWrap { get; set; } = true;
        public bool FitText { get; set; }
        /// <summary>
        /// This width is read-only here and is always an even share of the text width between the
        /// margins, while in Word each cell has its own width that can be set.
        /// </summary>
        public float Width => (t.d.PageSetup.PageWidth - t.d.PageSetup.LeftMargin - t.d.PageSetup.RightMargin) / Row.Count;
        public int ColumnIndex => Row.IndexOf(this) + 1;
        public Range Range { get { var b = t.d.Slots().First(x => x.c == this).b; return new Range(t.d, b, b + S.T.Length); } }
        public void Select() { Range.Select(); }
    }

    public class Borders {
        readonly List<Cell> cells;
        internal Borders(List<Cell> cells) { this.cells = cells; }
        public Border this[WdBorderType Index] =>
            new Border { all = cells.Select(c => c.borders.TryGetValue(Index, out var b) ? b : c.borders[Index] = new Border()).ToList() };
    }

    // A border got through a selection sets the same border of every selected cell.
    public class Border {
        internal List<Border> all;
        WdLineStyle lineStyle; WdColor color; WdLineWidth lineWidth;
        IEnumerable<Border> Each => all ?? new List<Border> { this };
        Border First => all?.FirstOrDefault() ?? this;
        public WdLineStyle LineStyle { get => First.lineStyle; set { foreach (var b in Each) b.lineStyle = value; } }
        public WdColor Color { get => First.color; set { foreach (var b in Each) b.color = value; } }
        public WdLineWidth LineWidth { get => First.lineWidth; set { foreach (var b in Each) b.lineWidth = value; } }
    }

    public class MailMerge {
        readonly Document d;
        internal MailMerge(Document d) { this.d = d; }
        public Application Application => d.app;
        public WdMailMergeMainDocType MainDocumentType { get; set; }
        public WdMailMergeDestination Destination { get; set; }
        public bool SuppressBlankLines { get; set; }
        public MailMergeDataSource DataSource { get; } = new MailMergeDataSource();
        public MailMergeFields Fields => new MailMergeFields(d);

        public void OpenDataSource(string Name, object Format = null, object ConfirmConversions = null, object ReadOnly = null,
            object LinkToSource = null, object AddToRecentFiles = null, object PasswordDocument = null, object PasswordTemplate = null,
            object Revert = null, object WritePasswordDocument = null, object WritePasswordTemplate = null,
            object SQLStatement = null, object SQLStatement1 = null, object SubType = null) {
            DataSource.name = Name;
            DataSource.sql = Convert.ToString(SQLStatement) + Convert.ToString(SQLStatement1);
        }

        // The records cannot be read here, so the new document holds the main document's content as it is.
        public void Execute(ref object Pause) {
            if (DataSource.name == null) throw new InvalidOperationException("Word stand-in: no mail merge data source is open.");
            var n = d.app.Documents.Add();
            n.parts.Clear();
            foreach (var p in d.parts) {
                if (p is Story s) { n.parts.Add(new Story { T = s.T }); continue; }
                var t = new Table(n);
                foreach (var row in ((Table)p).rows) t.rows.Add(row.Select(c => new Cell(t) { S = { T = c.S.T } }).ToList());
                n.parts.Add(t);
            }
            n.fields.AddRange(d.fields);
        }
    }

    public class MailMergeDataSource {
        internal string name, sql;
        public int FirstRecord { get; set; }
        public int LastRecord { get; set; }
    }

    public class MailMergeFields {
        readonly Document d;
        internal MailMergeFields(Document d) { this.d = d; }
        public void Add(Range Range, string Name) { new Fields(d).Add(Range, WdFieldType.wdFieldEmpty, "MERGEFIELD " + Name, true); }
    }

    public class Window {
        readonly Document d;
        internal Window(Document d) { this.d = d; ActivePane = new Pane(); Panes = new Panes(ActivePane); }
        public Pane ActivePane { get; }
        public Panes Panes { get; }
        public View View => ActivePane.View;
        public bool DisplayHorizontalScrollBar { get; set; }
        public bool DisplayVerticalScrollBar { get; set; }
        public bool DisplayLeftScrollBar { get; set; }
        public bool DisplayVerticalRuler { get; set; }
        public bool DisplayRightRuler { get; set; }
        public bool DisplayScreenTips { get; set; }
        public float StyleAreaWidth { get; set; }
        /// <summary>
        /// Only a boxed true saves here, so a WdSaveOptions value such as wdSaveChanges is not a
        /// bool and counts as not saving.
        /// </summary>
        public void Close(ref object SaveChanges, ref object RouteDocument) { Close(SaveChanges as bool? ?? false); }
        public void Close(bool SaveChanges) {
            if (SaveChanges && d.fullName != "") d.SaveAs(d.fullName);
            d.app.Documents.list.Remove(d);
        }
    }

    public class Panes {
        readonly List<Pane> l;
        internal Panes(Pane p) { l = new List<Pane> { p }; }
        public Pane this[int Index] => l[Index - 1];
    }

    public class Pane {
        public View View { get; } = new View();
        /// <summary>
        /// This does nothing in the stub, while in Word it closes the pane.
        /// </summary>
        public void Close() { }
    }

    public class View {
        public WdSpecialPane SplitSpecial { get; } = WdSpecialPane.wdPaneNone;
        public WdViewType Type { get; set; }
        public WdFieldShading FieldShading { get; set; }
        public bool ShowAnimation { get; set; }
        public bool Draft { get; set; }
        public bool WrapToWindow { get; set; }
        public bool ShowPicturePlaceHolders { get; set; }
        public bool ShowFieldCodes { get; set; }
        public bool ShowBookmarks { get; set; }
        public bool ShowTabs { get; set; }
        public bool ShowSpaces { get; set; }
        public bool ShowParagraphs { get; set; }
        public bool ShowHyphens { get; set; }
        public bool ShowHiddenText { get; set; }
        public bool ShowAll { get; set; }
        public bool ShowDrawings { get; set; }
        public bool ShowObjectAnchors { get; set; }
        public bool ShowTextBoundaries { get; set; }
        public bool ShowHighlight { get; set; }
        public bool ShowOptionalBreaks { get; set; }
        public bool DisplayPageBoundaries { get; set; }
        public bool DisplaySmartTags { get; set; }
    }

    public enum WdUnits { wdCharacter = 1, wdLine, wdParagraph, wdStory }
    public enum WdFieldType { wdFieldEmpty = -1 }
    public enum WdBreakType { wdSectionBreakNextPage, wdSectionBreakContinuous }
    public enum WdSaveFormat { wdFormatDocument }
    public enum WdMailMergeMainDocType { wdCatalog = 1 }
    public enum WdOpenFormat { wdOpenFormatAuto }
    public enum WdMergeSubType { wdMergeSubTypeOther }
    public enum WdMailMergeDestination { wdSendToNewDocument }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }
    public enum WdBorderType { wdBorderLeft = 1, wdBorderRight }
    public enum WdLineStyle { wdLineStyleNone, wdLineStyleSingle }
    public enum WdLineWidth { wdLineWidth150pt = 1 }
    public enum WdColor { }
    public enum WdSpecialPane { wdPaneNone }
    public enum WdViewType { wdPrintView = 1 }
    public enum WdFieldShading { wdFieldShadingWhenSelected = 1 }
}
