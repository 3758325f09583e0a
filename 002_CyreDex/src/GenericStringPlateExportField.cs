/*
 * A free-text export field whose example is its header text, or the word Text when no header is
 * set.
 */
namespace CyreDex
{
    public class GenericStringPlateExportField : PlateExportField
    {
        public GenericStringPlateExportField()
            : base(false, true, "Text Field", PefType.TEXT) { }

        protected override string GetDerivedExampleText()
        {
            if (!string.IsNullOrEmpty(HeaderText))
                return HeaderText;
            else
                return "Text";
        }
    }
}
