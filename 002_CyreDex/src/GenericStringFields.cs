namespace CyreDex
{
    /// <summary>
    /// The string values of one plate's file name fields, made by PlateExportFilenameFactory.
    /// </summary>
    public class GenericStringFields
    {
    }
}
