// Stand-in for Office's Word: Range, Find, Selection, content controls and inline pictures over the
// document's one character stream (paragraphs end with "\r"; a picture takes one character, "/").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Document Doc;
        private int start, end;

        internal Range(Document doc, int start, int end)
        {
            Doc = doc;
            Set(start, end);
            doc.Track(this);
        }

        internal void Set(int s, int e)
        {
            start = Clamp(s);
            end = Math.Max(start, Clamp(e));
        }

        private int Clamp(int p) => Math.Max(0, Math.Min(p, Doc.Text.Length));

        public int Start { get => start; set => Set(value, Math.Max(value, end)); }
        public int End { get => end; set => Set(Math.Min(start, value), value); }

        public string Text
        {
            get => Doc.Text.Substring(start, end - start);
            set => Doc.Edit(start, end, value ?? "", this);
        }

        public ContentControls ContentControls => new ContentControls(Doc, this);
        public InlineShapes InlineShapes => new InlineShapes(Doc, this);
        public Find Find => new Find(this);

        // As Word's, the range grows over the inserted text; nothing goes after the final paragraph mark.
        public void InsertAfter(string Text)
        {
            int p = Math.Min(end, Doc.Text.Length - 1), s = start, e = end;
            Doc.Edit(p, p, Text, null);
            Set(Math.Min(s, p), e + Text.Length);
        }

        public void InsertParagraphAfter() => InsertAfter("\r");

        public void Select() => Doc.Sel.R.Set(start, end);
    }

    public class Find
    {
        private readonly Range r;
        internal Find(Range r) { this.r = r; }

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null,
            object MatchWildcards = null, object MatchSoundsLike = null, object MatchAllWordForms = null,
            object Forward = null, object Wrap = null, object Format = null, object ReplaceWith = null, object Replace = null)
        {
            string f = FindText as string, w = ReplaceWith as string ?? "";
            if (string.IsNullOrEmpty(f)) return false;
            var cmp = Document.Given(MatchCase) && (bool)MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var mode = Document.Given(Replace) ? (WdReplace)Convert.ToInt32(Replace) : WdReplace.wdReplaceNone;
            bool found = false;
            int pos = r.Start, i;
            while (r.End - pos >= f.Length && (i = r.Doc.Text.IndexOf(f, pos, r.End - pos, cmp)) >= 0)
            {
                found = true;
                if (mode == WdReplace.wdReplaceNone) { r.Set(i, i + f.Length); break; }
                r.Doc.Edit(i, i + f.Length, w, null);
                pos = i + w.Length;
                if (mode == WdReplace.wdReplaceOne) break;
            }
            return found;
        }
    }

    public class Selection
    {
        internal readonly Range R;
        internal Selection(Document doc) { R = new Range(doc, 0, 0); }

        public string Text { get => R.Text; set => R.Text = value; }
        public Range Range => new Range(R.Doc, R.Start, R.End);
        public int Start { get => R.Start; set => R.Start = value; }
        public int End { get => R.End; set => R.End = value; }
        public void SetRange(int Start, int End) => R.Set(Start, End);

        public void TypeText(string Text)
        {
            R.Text = Text;
            R.Set(R.End, R.End);
        }

        public void TypeParagraph() => TypeText("\r");

        private static bool Extend(object e) => Document.Given(e) && Convert.ToInt32(e) == (int)WdMovementType.wdExtend;

        private int MoveTo(int p, object extend)
        {
            int old = R.End;
            R.Set(Extend(extend) ? R.Start : p, p);
            return p - old;
        }

        // wdStory: before the final paragraph mark; other units: the end of the paragraph.
        public int EndKey(ref object Unit, ref object Extend)
        {
            string t = R.Doc.Text;
            int p = Document.Given(Unit) && Convert.ToInt32(Unit) == (int)WdUnits.wdStory ? -1 : t.IndexOf('\r', R.End);
            return MoveTo(p < 0 ? t.Length - 1 : p, Extend);
        }

        // Characters only; an insertion point does not pass the final paragraph mark.
        public int MoveRight(ref object Unit, ref object Count, ref object Extend)
        {
            int n = Document.Given(Count) ? Convert.ToInt32(Count) : 1;
            if (!Selection.Extend(Extend) && R.Start != R.End) n--;
            return MoveTo(Math.Min(R.End + n, R.Doc.Text.Length - (Selection.Extend(Extend) ? 0 : 1)), Extend);
        }
    }

    public class ContentControl
    {
        internal ContentControl(Document doc, WdContentControlType type, int start, int end)
        {
            Doc = doc;
            Type = type;
            Range = new Range(doc, start, end);
        }

        internal readonly Document Doc;
        public string Title { get; set; } = "";
        public string Tag { get; set; } = "";
        public WdContentControlType Type { get; set; }
        // The control's inner text; setting its Text refills the control.
        public Range Range { get; }

        public void Delete(bool DeleteContents = false)
        {
            Doc.Controls.Remove(this);
            if (DeleteContents) Range.Text = "";
        }
    }

    public class ContentControls : IEnumerable<ContentControl>
    {
        private readonly Document doc;
        private readonly Range within;
        internal ContentControls(Document doc, Range within) { this.doc = doc; this.within = within; }

        private List<ContentControl> Items => doc.Controls
            .Where(c => within == null || c.Range.Start >= within.Start && c.Range.End <= within.End)
            .OrderBy(c => c.Range.Start).ToList();

        public int Count => Items.Count;
        public ContentControl this[object Index] => Items[Convert.ToInt32(Index) - 1];

        // A missing Range means this collection's range (the selection for the document's collection).
        public ContentControl Add(WdContentControlType Type, ref object Range)
        {
            Range at = Range as Range ?? within ?? doc.Sel.Range;
            var c = new ContentControl(doc, Type, at.Start, at.End);
            doc.Controls.Add(c);
            doc.Saved = false;
            return c;
        }

        public IEnumerator<ContentControl> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class InlineShape
    {
        internal byte[] Data;
        public Range Range { get; internal set; }
        // Points, from the picture's pixels at 96 dpi.
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class InlineShapes : IEnumerable<InlineShape>
    {
        private readonly Document doc;
        private readonly Range within;
        internal InlineShapes(Document doc, Range within) { this.doc = doc; this.within = within; }

        private List<InlineShape> Items => doc.Shapes
            .Where(s => within == null || s.Range.Start >= within.Start && s.Range.End <= within.End)
            .OrderBy(s => s.Range.Start).ToList();

        public int Count => Items.Count;
        public InlineShape this[int Index] => Items[Index - 1];

        // The picture replaces the range (this collection's range, or the selection when none is given).
        public InlineShape AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            byte[] data = File.ReadAllBytes(FileName);
            Range at = Range as Range ?? within ?? doc.Sel.Range;
            int p = at.Start;
            doc.Edit(p, at.End, "/", at);
            return doc.AddShape(p, data);
        }

        internal static SizeF Size(byte[] data)
        {
            using (var img = Image.FromStream(new MemoryStream(data)))
                return new SizeF(img.Width * 0.75f, img.Height * 0.75f);
        }

        public IEnumerator<InlineShape> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
