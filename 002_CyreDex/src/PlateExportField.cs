/*
 * Defines the columns available for plate export: each field holds header text, a type, a prefix
 * and flags saying which of its settings the user may change. Types convert to and from display
 * labels by position in PefTypeStrings, so the array order must follow the enum order. Validation
 * only enforces the Required flag, and example text is the prefix followed by text each subclass
 * supplies.
 */
using System;
using System.Windows.Forms;

namespace CyreDex
{
	public class PlateExportField
	{
		public enum PefType
		{
			JOBNO,
			DATE,
			DETNO,
			MATL,
			PLATENO,
			PLATECODE,
			PLATENAME,
			TEXT,
			COMBO,
			FIXED_TEXT,
		}

		/// <summary>
		/// Indexed by PefType value, so adding or reordering entries must match the enum exactly.
		/// </summary>
		public static readonly string[] PefTypeStrings = new string[]
		{
			"Job Number",
			"Date",
			"Detail Number",
			"Material",
			"Plate Number",
			"Plate Code",
			"Plate Name",
			"Custom Text",
			"Custom Combobox",
			"Fixed Text",
		};

		public PlateExportField()
		{
			Required = false;
			// -1 marks "no type"; PeftToString maps it to an empty label.
			FieldType = (PefType)(-1);
			RequiredCanChange = true;
			HeaderTextCanChange = true;
			CanHavePrefix = true;
		}

		public static string PeftToString(PefType ty)
		{
			// The bound is the enum's name count (10), equal to the array length; for example
			// FIXED_TEXT (9) gives "Fixed Text", while -1 gives "".
			if ((int)ty >= 0 && (int)ty < Enum.GetNames(typeof(PefType)).Length)
				return PefTypeStrings[(int)ty];
			return "";
		}

		public static PefType PeftFromString(string s)
		{
			for (int i = 0; i < PefTypeStrings.Length; ++i)
			{
				// Exact, case-sensitive match; an unknown label falls through to (PefType)(-1).
				if (PefTypeStrings[i] == s)
					return (PefType)i;
			}
			return (PefType)(-1);
		}

		public PlateExportField(bool plateSpecific, bool plateSpecificCanChange, string headerText, PefType fieldtype)
		{
			PlateSpecific = plateSpecific;
			PlateSpecificCanChange = plateSpecificCanChange;
			HeaderText = headerText;
			FieldType = fieldtype;
			Required = false;
			RequiredCanChange = true;
			HeaderTextCanChange = true;
			CanHavePrefix = true;
		}

		public string HeaderText { get; set; }
		public string FieldTypeString { get { return PeftToString(FieldType); } }
		public bool Required { get; set; }
		public bool PlateSpecific { get; set; }
		public string Prefix { get; set; }
		public string OptionsString { get { return GetOptionsString(); } }
		public bool PlateSpecificCanChange { get; set; }
		public bool RequiredCanChange { get; set; }
		public bool HeaderTextCanChange { get; set; }
		public bool CanHavePrefix { get; set; }
		public PefType FieldType { get; set; }

		/// <summary>
		/// rErrMsg is written only on failure and left unchanged when the field passes.
		/// </summary>
		public bool ValidateField(string val, ref string rErrMsg)
		{
			//Required check
			if (Required && String.IsNullOrEmpty(val))
			{
				rErrMsg = "Required field \"" + HeaderText + "\" must be set.";
				return false;
			}
			return true;
		}

		public virtual string GetOptionsString() { return ""; }
		/// <summary>
		/// A null Prefix concatenates as empty; with Prefix "J" a JobnoExportField yields "J123".
		/// </summary>
		public string GetExampleText() { return Prefix + GetDerivedExampleText(); }
    protected virtual string GetDerivedExampleText() { return ""; }
	}

	public class JobnoExportField : PlateExportField
	{
		public JobnoExportField() : base(false, false, "Jobno", PefType.JOBNO) { }
    protected override string GetDerivedExampleText() { return "123"; }
	}
}//namespace
