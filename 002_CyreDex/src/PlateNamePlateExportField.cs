/*
 * A plate-name export field whose example text is always the fixed sample Cavity Block.
 */
namespace CyreDex
{
    public class PlateNamePlateExportField : PlateExportField
    {
        public PlateNamePlateExportField()
            : base(true, false, "Plate Name", PefType.PLATENAME) { }

        protected override string GetDerivedExampleText()
        {
            return "Cavity Block";
        }
    }
}
