using IxvaRo;
using IxvaRo.DataManagement;
using IxvaRo.TemplateManagement;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace FENVOTIX.Forms
{
    /// <summary>
    /// The e-mail form with the Word document's text as the body and an Excel file's rows as data.
    /// </summary>
    public class SendSmartEMailForm : IxvaRo.Forms.eMailForm
    {
        public void Execute(Word.Document document)
        {
            object book = ExcelManager.OpenForSelectData();
            if (book == null) return;

            // OpenForSelectData leaves its Excel open; it is quit once the rows are read.
            Excel.Application excel = ((Excel.Workbook)book).Application;
            AbstractData data = ExcelManager.GetSelectedData(book);
            excel.Quit();
            if (data == null) return;

            // Word separates paragraphs with a bare "\r"; the mail body uses line breaks.
            Execute(data, TemplateType.Word, document.Content.Text.Replace("\r\n", "\r").Replace("\r", "\r\n"));
        }
    }
}
