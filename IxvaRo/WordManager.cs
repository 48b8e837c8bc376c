using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IxvaRo.DataManagement;
using Word = Microsoft.Office.Interop.Word;

namespace IxvaRo
{
    public class WordManager
    {
        private Word.Application app;

        public WordManager(Word.Application app)
        {
            this.app = app;
        }

        /// <summary>
        /// Opens a new visible document based on the given template (.dotx or .docx).
        /// </summary>
        public Word.Document CreateWordDocument(string template)
        {
            object templateObj = template;
            object missing = Missing.Value;
            object visible = true;
            return app.Documents.Add(ref templateObj, ref missing, ref missing, ref visible);
        }

        /// <summary>
        /// Opens the file with its open password and brings it to the front.
        /// </summary>
        public Word.Document OpenWordDocument(string path, string password)
        {
            Word.Document doc = app.Documents.Open(FileName: path, PasswordDocument: password);
            app.Visible = true;
            doc.Activate();
            return doc;
        }

        /// <summary>
        /// The document's content controls in document order. With onlyTagged, controls without a
        /// Tag (not made for a field) are left out.
        /// </summary>
        public List<Word.ContentControl> GetContentControlsFromDoc(Word.Document doc, bool onlyTagged)
        {
            return doc.ContentControls.Cast<Word.ContentControl>().Where(p => !onlyTagged || !string.IsNullOrEmpty(p.Tag)).ToList();
        }

        /// <summary>
        /// Fills every {#FIELD #} field of the document with the row's value: the fields in the
        /// body text are replaced through Find, so the rest of the text keeps its place, and the
        /// content controls' text goes through AbstractData.Bind.
        /// </summary>
        public void BindDocument(Word.Document doc, AbstractData data, int row)
        {
            foreach (string field in data.BindableFields(doc.Content.Text).Distinct())
            {
                string qualified = AbstractData.Qualify(field);
                doc.Content.Find.Execute(FindText: qualified, MatchCase: true, ReplaceWith: data.Bind(row, qualified), Replace: Word.WdReplace.wdReplaceAll);
            }

            foreach (Word.ContentControl cc in doc.ContentControls)
            {
                string text = cc.Range.Text;
                if (text != null && text.Contains("{#"))
                {
                    cc.Range.Text = data.Bind(row, text);
                }
            }
        }
    }
}
