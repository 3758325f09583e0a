/*
 * A detail-number export field whose example text is always the fixed sample 17.
 */
namespace CyreDex
{
    public class DetnoPlateExportField : PlateExportField
    {
        public DetnoPlateExportField()
            : base(true, false, "Detail#", PefType.DETNO) { }

        protected override string GetDerivedExampleText()
        {
            return "17";
        }
    }
}
