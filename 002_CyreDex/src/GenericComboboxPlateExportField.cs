/*
 * A user-defined export field with a list of choices; the example shows the first choice, else the
 * header text, else a fixed word.
 */
using System.Collections.Generic;

namespace CyreDex
{
    public class GenericComboboxPlateExportField : PlateExportField
    {
        public GenericComboboxPlateExportField(List<string> items)
            : base(true, true, "Combobox Field", PefType.COMBO)
        {
            // A null list is replaced by an empty one, so Items can be read without a null check.
            if (items != null)
            {
                Items = items;
            }
            else
            {
                Items = new List<string>();
            }
        }
        protected override string GetDerivedExampleText()
        {
            if (Items.Count > 0)
                return Items[0];
            else if (!string.IsNullOrEmpty(HeaderText))
                return HeaderText;
            else
                return "Combobox";
        }
        public override string GetOptionsString()
        {
            string ret = "";

            if (Items == null)
                return ret;

            // Joins the choices with commas and no trailing separator, so the items A, B and C
            // give "A, B, C".
            for (int i = 0; i < Items.Count; ++i)
            {
                ret += Items[i];
                if (i != Items.Count - 1)
                    ret += ", ";
            }

            return ret;
        }
        public List<string> Items { get; set; }
    }
}
