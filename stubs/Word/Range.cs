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

        public int Start => start;
        public int End => end;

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
    }

    public class Find
    {
        private readonly Range r;
        internal Find(Range r) { this.r = r; }

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null,
            object MatchWildcards = null, object MatchSoundsLike = null, object MatchAllWordForms = null,
            object Forward = null, object Wrap = null, object Format = null, object ReplaceWith = null, object Replace = null)
        {
            // Only FindText, MatchCase, ReplaceWith and Replace are used; whole word, wildcards,
            // sounds-like, word forms, direction, wrap and formatting arguments are ignored, where
            // Word applies them.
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

        public string Text => R.Text;
        public Range Range => new Range(R.Doc, R.Start, R.End);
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
            Type = type;
            Range = new Range(doc, start, end);
        }

        public string Title { get; set; } = "";
        public string Tag { get; set; } = "";
        public WdContentControlType Type { get; }
        // The control's inner text; setting its Text refills the control.
        public Range Range { get; }
    }

    public class ContentControls : IEnumerable<ContentControl>
    {
        private readonly Document doc;
        private readonly Range within;
        internal ContentControls(Document doc, Range within) { this.doc = doc; this.within = within; }

        private List<ContentControl> Items => doc.Controls
            .Where(c => within == null || c.Range.Start >= within.Start && c.Range.End <= within.End)
            .OrderBy(c => c.Range.Start).ToList();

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

    public class InlineShapes
    {
        private readonly Document doc;
        private readonly Range at;
        internal InlineShapes(Document doc, Range at) { this.doc = doc; this.at = at; }

        // The picture replaces this collection's range.
        public InlineShape AddPicture(string FileName)
        {
            byte[] data = File.ReadAllBytes(FileName);
            int p = at.Start;
            doc.Edit(p, at.End, "/", at);
            return doc.AddShape(p, data);
        }

        internal static SizeF Size(byte[] data)
        {
            using (var img = Image.FromStream(new MemoryStream(data)))
                return new SizeF(img.Width * 0.75f, img.Height * 0.75f);
        }
    }
}
