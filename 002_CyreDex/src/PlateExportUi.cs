/*
 * Plain data types hold the settings for exporting plates: which plate and hole geometry to write,
 * which output formats to produce, naming switches, output directories, job-preparation flags and
 * per-plate identity fields. The option structs nest inside PlateExportCommonOptions, whose
 * InitToDefaults turns on a small default set. Because these are structs, assigning one copies its
 * fields into an independent value. PlateExportFilenameFactory.Go maps an array of plate records
 * to an array of string-field records of the same length.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyreDex
{
    public class FieldRow
    {
        public FieldRow(string t, string j, string ty)
        {
            this.title = t;
            this.justify = j;
            this.type = ty;
        }

        public string title { get; set; }
        public string justify { get; set; }
        public string type { get; set; }
    }
	
	public class PrepareJobOpts
	{
        /// <summary>
        /// Each flag is an int that starts at 0, not a bool; saveAsName has no initializer, so it
        /// stays null until it is set.
        /// </summary>
        public int redraw = 0;
        public int delPlateBkups = 0;
        public int delExports = 0;
        public int delKcBkups = 0;
        public int delKcAutosaves = 0;
        public int save = 0;
        public int saveas = 0;
        public string saveAsName;
    }

    public struct HoleOutputOptions
    {
        public bool extractedHoles { get; set; }
        public bool eyeboltsOnly { get; set; }
        public bool addGenThreads { get; set; }
        public bool addPtThreads { get; set; }
        public bool doLemoine { get; set; }
    }

    public struct OutputFormats
    {
        public bool Ckd { get; set; }
        public bool Iges { get; set; }
        public bool Step { get; set; }
        public bool Sat { get; set; }
        public bool Para { get; set; }
        public bool CatiaV4 { get; set; }
        public bool CatiaV5 { get; set; }
    }

    public struct PlateOutputOptions
    {
        public bool solidPlate { get; set; }
        public bool wirePlate { get; set; }
    }

    public struct MiscOptions
    {
        public bool useUnderscores { get; set; }
        public bool allCaps { get; set; }
    }

    public struct PlateExportCommonOptions
    {
        public PlateOutputOptions Plate;
        public HoleOutputOptions Holes;
        public OutputFormats Formats;
        public MiscOptions Misc;
        public string DefaultOutDir;
        public string OverrideOutDir;

        /// <summary>
        /// Only the three flags below and DefaultOutDir are set here; every other flag keeps the
        /// struct default of false, and OverrideOutDir stays null. Writing through this.Holes and
        /// the others changes this value directly because they are fields, not properties that
        /// would return copies.
        /// </summary>
        public void InitToDefaults()
        {
            this.Holes.extractedHoles = true;
            this.Misc.useUnderscores = true;
            this.Plate.solidPlate = true;

            this.DefaultOutDir = "<Job Directory>";
        }
    }

    public struct PlateExportPlateInfo
    {
        public string fullname;
        public string nameNoNumber;
        public string number;
        public string matl;
        public string detno;

        public PlateExportPlateInfo(string fullname, string nameNoNumber, string number, string matl, string detno)
        {
            this.fullname = fullname;
            this.nameNoNumber = nameNoNumber;
            this.number = number;
            this.matl = matl;
            this.detno = detno;
        }
    }

    class PlateExportFilenameFactory
    {
        static GenericStringFields[] Go(PlateExportPlateInfo[] plateData)
        {
            // The result always has one slot per input plate. A null plateData throws on reading
            // Length.
            GenericStringFields[] dest = new GenericStringFields[plateData.Length];

            return dest;
        }
    }
}
