/*
 * An export field holding constant text, which serves as both its example and its options string.
 */
namespace CyreDex
{
    public class FixedTextPlateExportField : PlateExportField
    {
        /// <summary>
        /// The field is always required, and its required flag, header text and prefix cannot be
        /// changed.
        /// </summary>
        public FixedTextPlateExportField(string text) :
            base(false, false, "", PefType.FIXED_TEXT)
        {
            Text = text;
            Required = true;
            RequiredCanChange = false;
            HeaderTextCanChange = false;
            CanHavePrefix = false;
        }

        protected override string GetDerivedExampleText()
        {
            return Text;
        }

        public override string GetOptionsString()
        {
            return Text;
        }

        public string Text { get; set; }
    }
}
