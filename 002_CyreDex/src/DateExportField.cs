/*
 * A date field for plate export whose value is today's date rendered with a chosen pattern. The
 * pattern defaults to the first entry of DateFormats and is also reported as the field's options
 * text.
 */
using System;

namespace CyreDex
{
    public class DateExportField : PlateExportField
    {
        public DateExportField() :
            base(false, false, "Date", PefType.DATE)
        {
            DatePattern = DateFormats[0];
        }

        public override string GetOptionsString()
        {
            return DatePattern;
        }

        public string DatePattern { get; set; }

        protected override string GetDerivedExampleText()
        {
            // If the formatted date is empty, the header text and then a fixed word are used
            // instead.
            string examp = DateTime.Today.ToString(DatePattern);
            if (!string.IsNullOrEmpty(examp))
                return examp;
            else if (!string.IsNullOrEmpty(HeaderText))
                return HeaderText;
            else
                return "DATE";
        }

        /// <summary>
        /// Twenty-four patterns: each order of year, month and day, with or without dashes, with a
        /// two- or four-digit year, and with a numeric or abbreviated month name.
        /// </summary>
        public static string[] DateFormats = {
        "yyyy-MM-dd",   "yy-MM-dd",   "yyyy-MMM-dd",   "yy-MMM-dd",
        "yyyyMMdd",     "yyMMdd",     "yyyyMMMdd",     "yyMMMdd",
        "MM-dd-yyyy",   "MM-dd-yy",   "MMM-dd-yyyy",   "MMM-dd-yy",
        "MMddyyyy",     "MMddyy",     "MMMddyyyy",     "MMMddyy",
        "dd-MM-yyyy",   "dd-MM-yy",   "dd-MMM-yyyy",   "dd-MMM-yy", 
        "ddMMyyyy",     "ddMMyy",     "ddMMMyyyy",     "ddMMMyy",
    };
    }

}
