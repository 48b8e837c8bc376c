namespace IxvaRo.TemplateManagement
{
    /// <summary>
    /// The document kind a template serves. Its names are the registry subkeys of PreferenceManager and
    /// the folder names under "Kurumsal Ofis Şablonları".
    /// </summary>
    public enum TemplateType
    {
        Word,
        Excel
    }
}
