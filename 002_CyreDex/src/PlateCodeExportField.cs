/*
 * Maps plate names to short codes for export: Items holds pairs whose First is a plate name and
 * whose Second is its code. Created without a list, the field starts with twelve standard plate
 * names that have empty codes. GenerateCode looks up a name's code, and the options string lists
 * the codes.
 */
using System;
using System.Collections.Generic;

namespace CyreDex
{
    public class PlateCodeExportField : PlateExportField
    {
        public PlateCodeExportField(List<Pair<string, string>> items)
            : base(true, false, "Plate Code", PefType.PLATECODE)
        {
            // Only null triggers the defaults; an empty list that is passed in stays empty.
            if (items != null)
            {
                Items = items;
            }
            else
            {
                Items = new List<Pair<string, string>>();
                AddDefaultPlateNames();
            }
        }

        protected override string GetDerivedExampleText()
        {
            if (Items.Count > 0)
                return Items[0].Second;
            else if (!string.IsNullOrEmpty(HeaderText))
                return HeaderText;
            else
                return "PlateCode";
        }

        public override string GetOptionsString()
        {
            string ret = "";
            if (Items == null)
                return ret;

            bool first = true;
            foreach (Pair<string, string> p in Items)
            {
                if (!first)
                    ret += ", ";

                ret += p.Second;
                first = false;
            }
            return ret;
        }

        /// <summary>
        /// Appends to any existing entries, so calling it again adds the twelve names a second
        /// time.
        /// </summary>
        public void AddDefaultPlateNames()
        {
            if (Items == null)
                Items = new List<Pair<string, string>>();
            Items.Add(new Pair<string, string>("TOP CLAMP PLATE", ""));
            Items.Add(new Pair<string, string>("MANIFOLD SPACER", ""));
            Items.Add(new Pair<string, string>("CAVITY BLOCK", ""));
            Items.Add(new Pair<string, string>("CORE BLOCK", ""));
            Items.Add(new Pair<string, string>("SUPPORT PLATE", ""));
            Items.Add(new Pair<string, string>("H. LEFT RAIL", ""));
            Items.Add(new Pair<string, string>("H. RIGHT RAIL", ""));
            Items.Add(new Pair<string, string>("V. LEFT RAIL", ""));
            Items.Add(new Pair<string, string>("V. RIGHT RAIL", ""));
            Items.Add(new Pair<string, string>("EJEC. RETAINER", ""));
            Items.Add(new Pair<string, string>("EJECTOR PLATE", ""));
            Items.Add(new Pair<string, string>("BOTTOM CLAMP", ""));
        }

        /// <summary>
        /// Does a case-insensitive prefix match in list order, so "cavity" matches CAVITY BLOCK and
        /// returns its code. The first match wins, and when nothing matches the name is returned
        /// unchanged.
        /// </summary>
        public string GenerateCode(string platename)
        {
            string upperName = platename.ToUpper();
            foreach (Pair<string, string> p in Items)
            {
                if (p.First.ToUpper().StartsWith(upperName))
                {
                    return p.Second;
                }
            }
            return platename;
        }

        public List<Pair<string, string>> Items { get; set; }
    }
}
