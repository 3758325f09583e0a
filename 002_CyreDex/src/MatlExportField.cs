/*
 * A material export field whose example text is always the fixed sample P20.
 */
namespace CyreDex
{
    public class MatlExportField : PlateExportField
    {
        public MatlExportField() :
            base(true, false, "Material", PefType.MATL) { }

        protected override string GetDerivedExampleText()
        {
            return "P20";
        }
    }
}
