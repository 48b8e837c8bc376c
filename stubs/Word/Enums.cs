// Stand-in for Office's Word: the enumerations the project uses, with Word's values.
namespace Microsoft.Office.Interop.Word
{
    public enum WdContentControlType { wdContentControlRichText = 0 }
    public enum WdUnits { wdCharacter = 1, wdStory = 6 }
    public enum WdMovementType { wdExtend = 1 }
    public enum WdWordDialog { wdDialogFileSaveAs = 84 }
    public enum WdRemoveDocInfoType { wdRDIAll = 99 }
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }
    public enum WdSaveFormat { wdFormatXMLTemplate = 14 }
}
