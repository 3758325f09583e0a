/*
 * Builds plate export fields: Go creates a fresh field for a given type, and CreateDefaults builds
 * the starting list of fields.
 */
using System.ComponentModel;

namespace CyreDex
{
    public static class PlateExportFieldFactory
    {
        public static PlateExportField Go(PlateExportField.PefType type)
        {
            // Each field starts in its default state: PLATECODE gets the twelve default plate
            // names, COMBO an empty choice list, and FIXED_TEXT null text.
            switch (type)
            {
                case PlateExportField.PefType.JOBNO:
                    return new JobnoExportField();
                case PlateExportField.PefType.DATE:
                    return new DateExportField();
                case PlateExportField.PefType.MATL:
                    return new MatlExportField();
                case PlateExportField.PefType.PLATENO:
                    return new PlatenoExportField();
                case PlateExportField.PefType.PLATECODE:
                    return new PlateCodeExportField(null);
                case PlateExportField.PefType.TEXT:
                    return new GenericStringPlateExportField();
                case PlateExportField.PefType.COMBO:
                    return new GenericComboboxPlateExportField(null);
                case PlateExportField.PefType.FIXED_TEXT:
                    return new FixedTextPlateExportField(null);
                case PlateExportField.PefType.PLATENAME:
                    return new PlateNamePlateExportField();
                case PlateExportField.PefType.DETNO:
                    return new DetnoPlateExportField();
                // A type without a case here yields null.
                default:
                    return null;
            }
        }
        public static BindingList<PlateExportField> CreateDefaults()
        {
            // A BindingList raises change notifications, so a bound grid follows additions. The
            // job number field comes first, then the plate name field, which gets an underscore
            // prefix.
            BindingList<PlateExportField> ret = new BindingList<PlateExportField>();

            JobnoExportField jno = new JobnoExportField();
            PlateNamePlateExportField plt = new PlateNamePlateExportField();
            plt.Prefix = "_";
            ret.Add(jno);
            ret.Add(plt);
            return ret;
        }
    }
}
