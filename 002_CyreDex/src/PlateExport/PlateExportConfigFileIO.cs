/*
 * Saves and loads plate-export settings in an XML file through XmlConfig. The file has a Common
 * block with the output directory and boolean options, and a FileNameTemplate block with one Field
 * node per template field. Writing deletes the old file, sets every value, then commits. Reading
 * walks the same node names and rebuilds each field from its stored type string through the
 * factory. Data that belongs to particular subclasses (plate code pairs, combobox items, fixed
 * text, date pattern) is handled by matching type checks on both sides. The static helpers wrap
 * all of this in try/catch and return 0 or -1.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using XmdConfig;

namespace CyreDex.PlateExport
{
    public class PlateExportConfigFileIO
    {
        /// <summary>
        /// Node names shared by reading and writing; renaming one stops existing files from loading
        /// that value.
        /// </summary>
        private static readonly string ROOT = "PlateExport";

        private static readonly string COMMON = "Common";

        private static readonly string FILENAME = "FileNameTemplate";

        private static readonly string FIELD = "Field";
        private static readonly string TYPE = "Type";
        private static readonly string HEADER = "Header";
        private static readonly string PLATESPEC = "PlateSpecific";
        private static readonly string REQUIRED = "Required";
        private static readonly string PREFIX = "Prefix";
        private static readonly string PLATECODEPAIR = "PlateCodePair";
        private static readonly string FIXEDTEXT = "FixedText";
        private static readonly string DATEPATTERN = "DatePattern";
        private static readonly string COMBOBOXITEM = "ComboboxItem";

        private string Path { get; set; }

        public PlateExportConfigFileIO(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Stores the Common options as flat named settings; ReadComOpts reads back these same
        /// keys.
        /// </summary>
        private void WriteComOpts(XmlConfig xcfg, PlateExportCommonOptions comOpts)
        {
            xcfg.Settings[ROOT][COMMON]["DefaultDir"].Value = comOpts.OverrideOutDir;
            xcfg.Settings[ROOT][COMMON]["ExtractedHoles"].boolValue = comOpts.Holes.extractedHoles;
            xcfg.Settings[ROOT][COMMON]["EyeboltsOnly"].boolValue = comOpts.Holes.eyeboltsOnly;
            xcfg.Settings[ROOT][COMMON]["AddGenThreads"].boolValue = comOpts.Holes.addGenThreads;
            xcfg.Settings[ROOT][COMMON]["AddPtThreads"].boolValue = comOpts.Holes.addPtThreads;
            xcfg.Settings[ROOT][COMMON]["DoLemoine"].boolValue = comOpts.Holes.doLemoine;
            xcfg.Settings[ROOT][COMMON]["Ckd"].boolValue = comOpts.Formats.Ckd;
            xcfg.Settings[ROOT][COMMON]["Iges"].boolValue = comOpts.Formats.Iges;
            xcfg.Settings[ROOT][COMMON]["Step"].boolValue = comOpts.Formats.Step;
            xcfg.Settings[ROOT][COMMON]["Sat"].boolValue = comOpts.Formats.Sat;
            xcfg.Settings[ROOT][COMMON]["Para"].boolValue = comOpts.Formats.Para;
            xcfg.Settings[ROOT][COMMON]["CatiaV4"].boolValue = comOpts.Formats.CatiaV4;
            xcfg.Settings[ROOT][COMMON]["CatiaV5"].boolValue = comOpts.Formats.CatiaV5;
            xcfg.Settings[ROOT][COMMON]["UseUnderscores"].boolValue = comOpts.Misc.useUnderscores;
            xcfg.Settings[ROOT][COMMON]["AllCaps"].boolValue = comOpts.Misc.allCaps;
        }

        private void WriteFileNameTemplateFields(XmlConfig xcfg, List<PlateExportField> fields)
        {
            foreach (PlateExportField field in fields)
            {
                // Each field is written under FIELD + "##", and ReadFileNameTemplateFields finds
                // the fields again through GetNamedChildren(FIELD); the pair and item lists below
                // use the same "##" pattern.
                ConfigSetting fieldRoot = xcfg.Settings[ROOT][FILENAME][FIELD + "##"];
                fieldRoot[TYPE].Value = field.FieldTypeString;
                fieldRoot[HEADER].Value = field.HeaderText;
                fieldRoot[PLATESPEC].boolValue = field.PlateSpecific;
                fieldRoot[REQUIRED].boolValue = field.Required;
                fieldRoot[PREFIX].Value = field.Prefix;

                // The first matching type check wins, and the read side checks the types in the
                // same order.
                if (field is PlateCodeExportField)
                {
                    PlateCodeExportField plateCodeField = field as PlateCodeExportField;
                    foreach (Pair<string, string> pair in plateCodeField.Items)
                    {
                        // Each pair is stored as "first:second"; if either part contains a colon,
                        // splitting on read gives more than two pieces and the pair is dropped.
                        fieldRoot[PLATECODEPAIR + "##"].Value = pair.First + ":" + pair.Second;
                    }
                }
                else if (field is GenericComboboxPlateExportField)
                {
                    GenericComboboxPlateExportField gcf = field as GenericComboboxPlateExportField;
                    foreach (string item in gcf.Items)
                    {
                        fieldRoot[COMBOBOXITEM + "##"].Value = item;
                    }
                }
                else if (field is FixedTextPlateExportField)
                {
                    FixedTextPlateExportField fixTextField = field as FixedTextPlateExportField;
                    fieldRoot[FIXEDTEXT].Value = fixTextField.Text;
                }
                else if (field is DateExportField)
                {
                    DateExportField dateField = field as DateExportField;
                    fieldRoot[DATEPATTERN].Value = dateField.DatePattern;
                }
            }
        }

        /// <summary>
        /// Deleting first means fields removed since the last save do not linger. Commit is only
        /// reached after every value is set, so an exception in between skips it.
        /// </summary>
        public void Write(PlateExportCommonOptions comOpts, List<PlateExportField> fields)
        {
            if (System.IO.File.Exists(Path))
            {
                System.IO.File.Delete(Path);
            }

            XmlConfig xcfg = new XmlConfig(Path, true);

            WriteComOpts(xcfg, comOpts);

            WriteFileNameTemplateFields(xcfg, fields);

            xcfg.Commit();
        }

        /// <summary>
        /// Copies the binding list, in order, into a List so that both overloads share one writer.
        /// </summary>
        public void Write(PlateExportCommonOptions comOpts, BindingList<PlateExportField> fields)
        {
            List<PlateExportField> lfields = new List<PlateExportField>();
            foreach (PlateExportField f in fields)
            {
                lfields.Add(f);
            }
            Write(comOpts, lfields);
        }

        /// <summary>
        /// DefaultDir fills both DefaultOutDir and OverrideOutDir; because WriteComOpts saves
        /// OverrideOutDir, an override that was written becomes the next default.
        /// </summary>
        private void ReadComOpts(XmlConfig xcfg, out PlateExportCommonOptions comOpts)
        {
            comOpts = new PlateExportCommonOptions();

            comOpts.DefaultOutDir = xcfg.Settings[ROOT][COMMON]["DefaultDir"].Value;
            comOpts.OverrideOutDir = comOpts.DefaultOutDir;
            comOpts.Holes.extractedHoles = xcfg.Settings[ROOT][COMMON]["ExtractedHoles"].boolValue;
            comOpts.Holes.eyeboltsOnly = xcfg.Settings[ROOT][COMMON]["EyeboltsOnly"].boolValue;
            comOpts.Holes.addGenThreads = xcfg.Settings[ROOT][COMMON]["AddGenThreads"].boolValue;
            comOpts.Holes.addPtThreads = xcfg.Settings[ROOT][COMMON]["AddPtThreads"].boolValue;
            comOpts.Holes.doLemoine = xcfg.Settings[ROOT][COMMON]["DoLemoine"].boolValue;
            comOpts.Formats.Ckd = xcfg.Settings[ROOT][COMMON]["Ckd"].boolValue;
            comOpts.Formats.Iges = xcfg.Settings[ROOT][COMMON]["Iges"].boolValue;
            comOpts.Formats.Step = xcfg.Settings[ROOT][COMMON]["Step"].boolValue;
            comOpts.Formats.Sat = xcfg.Settings[ROOT][COMMON]["Sat"].boolValue;
            comOpts.Formats.Para = xcfg.Settings[ROOT][COMMON]["Para"].boolValue;
            comOpts.Formats.CatiaV4 = xcfg.Settings[ROOT][COMMON]["CatiaV4"].boolValue;
            comOpts.Formats.CatiaV5 = xcfg.Settings[ROOT][COMMON]["CatiaV5"].boolValue;
            comOpts.Misc.useUnderscores = xcfg.Settings[ROOT][COMMON]["UseUnderscores"].boolValue;
            comOpts.Misc.allCaps = xcfg.Settings[ROOT][COMMON]["AllCaps"].boolValue;
        }

        /// <summary>
        /// Builds one field per stored Field node, in stored order: the common properties first,
        /// then any subclass data.
        /// </summary>
        private void ReadFileNameTemplateFields(XmlConfig xcfg, out BindingList<PlateExportField> fields)
        {
            fields = new BindingList<PlateExportField>();

            foreach (ConfigSetting fieldRoot in xcfg.Settings[ROOT][FILENAME].GetNamedChildren(FIELD))
            {
                // The stored type string is turned back into a type, and the factory builds the
                // matching subclass, so the type checks below see the right class.
                var type = PlateExportField.PeftFromString(fieldRoot[TYPE].Value);
                var field = PlateExportFieldFactory.Go(type);
                field.HeaderText = fieldRoot[HEADER].Value;
                field.PlateSpecific = fieldRoot[PLATESPEC].boolValue;
                field.Required = fieldRoot[REQUIRED].boolValue;
                field.Prefix = fieldRoot[PREFIX].Value;

                if (field is PlateCodeExportField)
                {
                    var plateCodeField = field as PlateCodeExportField;
                    System.Collections.Generic.IList<ConfigSetting> subs = fieldRoot.GetNamedChildren(PLATECODEPAIR);
                    // With no saved pairs the field keeps the default plate names it was made with.
                    if (subs.Count > 0)
                    {
                        // Saved pairs replace the whole default list rather than being appended to
                        // it.
                        plateCodeField.Items = new List<Pair<string, string>>();
                    }
                    foreach (ConfigSetting pair in subs)
                    {
                        string[] s = pair.Value.Split(':');
                        // Values that do not split into exactly two parts, such as "A:B:C" or
                        // "AB", are skipped.
                        if (s.Length == 2)
                        {
                            plateCodeField.Items.Add(new Pair<string, string>(s[0], s[1]));
                        }
                    }
                }
                else if (field is GenericComboboxPlateExportField)
                {
                    var comboField = field as GenericComboboxPlateExportField;
                    System.Collections.Generic.IList<ConfigSetting> subs = fieldRoot.GetNamedChildren(COMBOBOXITEM);
                    // As with plate code pairs, saved combobox items replace the defaults only
                    // when at least one was stored.
                    if (subs.Count > 0)
                    {
                        comboField.Items = new List<string>();
                    }
                    foreach (ConfigSetting item in subs)
                    {
                        comboField.Items.Add(item.Value);
                    }
                }
                else if (field is FixedTextPlateExportField)
                {
                    var fixedTextField = field as FixedTextPlateExportField;
                    fixedTextField.Text = fieldRoot[FIXEDTEXT].Value;
                }
                else if (field is DateExportField)
                {
                    var dateField = field as DateExportField;
                    dateField.DatePattern = fieldRoot[DATEPATTERN].Value;
                }

                fields.Add(field);
            }
        }

        /// <summary>
        /// Opens XmlConfig with false, unlike Write. Any exception from XmlConfig or the factory
        /// propagates to the caller, where LoadCfgx catches it.
        /// </summary>
        public void Read(out PlateExportCommonOptions comOpts, out BindingList<PlateExportField> fields)
        {
            XmlConfig xcfg = new XmlConfig(Path, false);

            ReadComOpts(xcfg, out comOpts);

            ReadFileNameTemplateFields(xcfg, out fields);
        }

        /// <summary>
        /// Returns 0 on success. On any exception it returns -1 and sets both outputs to defaults,
        /// discarding partial results, so both outputs are assigned on every path.
        /// </summary>
        public static int LoadCfgx(string cfgFile, out PlateExportCommonOptions comOpts, out BindingList<PlateExportField> fields)
        {
            int ret = 0;

            try
            {
                PlateExportConfigFileIO io = new PlateExportConfigFileIO(cfgFile);

                io.Read(out comOpts, out fields);
            }
            catch
            {
                ret = -1;

                // just use the defaults:
                comOpts = new PlateExportCommonOptions();
                comOpts.InitToDefaults();

                fields = PlateExportFieldFactory.CreateDefaults();
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 or -1 and discards the exception. Because Write deletes the old file first, a
        /// failure after that point leaves the previous settings gone.
        /// </summary>
        public static int WriteCfgx(string cfgPath, PlateExportCommonOptions comOpts, BindingList<PlateExportField> fields)
        {
            int ret = 0;

            try
            {
                PlateExportConfigFileIO io = new PlateExportConfigFileIO(cfgPath);

                io.Write(comOpts, fields);
            }
            catch
            {
                ret = -1;
            }

            return ret;
        }
    }
}
