/*
 * A plate-number export field whose example text is always the fixed sample 1A.
 */
namespace CyreDex
{
    public class PlatenoExportField : PlateExportField
    {
        public PlatenoExportField()
            : base(true, false, "Plate Number", PefType.PLATENO) { }

        protected override string GetDerivedExampleText()
        {
            return "1A";
        }
    }
}
