/*
 * Drives the plate export configuration dialogs, option panels, field types and cfgx file reading
 * and writing from xUnit facts, mostly by showing WinForms forms non-modally, setting named
 * controls, clicking named buttons and then asserting on labels, grid rows and returned objects.
 * OpenDefaults and AddField are shared by the dialog facts: one builds a shown dialog from default
 * options and the default field list, and the other appends a field through the nested field
 * dialog. Each fact builds its own forms and objects, so no state passes between tests. The cfgx
 * facts write to temporary files and delete them at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    using CyreDex;
    using CyreDex.PlateExport;

    public class PlateExportTests
    {
        /// <summary>
        /// Builds the options from InitToDefaults and the factory's default fields, whose headers
        /// are Jobno and Plate Name, then shows the dialog without blocking so the caller can click
        /// its controls and read its state.
        /// </summary>
        static PlateExportConfigurationDg OpenDefaults()
        {
            PlateExportCommonOptions opts = new PlateExportCommonOptions();
            opts.InitToDefaults();
            PlateExportConfigurationDg dg = new PlateExportConfigurationDg(opts, PlateExportFieldFactory.CreateDefaults());
            dg.Show();
            return dg;
        }

        /// <summary>
        /// The callback that fills in the field dialog is registered before addRowBtn is clicked,
        /// so it is already in place when that click opens the dialog. Casting the type to int as
        /// the combo index relies on the combo listing types in enum order.
        /// </summary>
        static void AddField(Form dg, PlateExportField.PefType type, Action<PlateExportFieldConfigDg> edit)
        {
            Ui.WhenShown<PlateExportFieldConfigDg>(f =>
            {
                Ui.Find<ComboBox>(f, "typeComboBox").SelectedIndex = (int)type;
                edit(f);
                Ui.Find<Button>(f, "okBtn").PerformClick();
            });
            Ui.Find<Button>(dg, "addRowBtn").PerformClick();
        }

        [Fact]
        public void ConfigurationDialogEditsTheTemplateAndRefusesNoOutputFormat()
        {
            PlateExportConfigurationDg dg = OpenDefaults();
            Label example = Ui.Find<Label>(dg, "exFilename");
            // The default template produces the job number, an underscore and the plate name,
            // followed by the .ckd extension.
            Assert.Equal("Ex: 123_Cavity_Block.ckd", example.Text);

            AddField(dg, PlateExportField.PefType.FIXED_TEXT, f => Ui.Find<TextBox>(f, "textBox1").Text = "X");
            // The new row lands at index 1, between Jobno and Plate Name, so X follows 123 and
            // comes before the underscore.
            Assert.Equal("Ex: 123X_Cavity_Block.ckd", example.Text);
            DataGridView grid = Ui.Find<DataGridView>(dg, "dgv1");
            // Selecting row 1 and moving it down gives the order Jobno, Plate Name, X. That is why
            // X ends up after Cavity_Block.
            grid.CurrentCell = grid[0, 1];
            Ui.Find<Button>(dg, "downBtn").PerformClick();
            Assert.Equal("Ex: 123_Cavity_BlockX.ckd", example.Text);
            Ui.Find<CheckBox>(dg, "allCapsCb").Checked = true;
            // allCaps upper-cases the name part but leaves the .ckd extension unchanged.
            Assert.Equal("Ex: 123_CAVITY_BLOCKX.ckd", example.Text);
            grid.CurrentCell = grid[0, 2];
            // Row 2 is now X, so removing it brings back the default template.
            Ui.Find<Button>(dg, "remRowBtn").PerformClick();
            Assert.Equal("Ex: 123_CAVITY_BLOCK.ckd", example.Text);

            // Defaults leave every output format unchecked, so OK is refused with Invalid Input
            // and the dialog stays visible until a format such as Step is checked.
            Ui.Box box = Ui.AnswerMessageBox();
            Ui.Find<Button>(dg, "okBtn").PerformClick();
            Assert.Equal("Invalid Input", box.Caption);
            Assert.True(dg.Visible);

            Ui.Find<CheckBox>(dg, "cbOutputStep").Checked = true;
            Ui.Find<Button>(dg, "okBtn").PerformClick();
            Assert.Equal(DialogResult.OK, dg.DialogResult);
            PlateExportCommonOptions opts;
            BindingList<PlateExportField> rows;
            dg.GetData(out opts, out rows);
            Assert.True(opts.Formats.Step && opts.Misc.allCaps);
            // X was removed earlier, so the returned rows match the defaults again.
            Assert.Equal(new[] { "Jobno", "Plate Name" }, rows.Select(r => r.HeaderText));
        }

        [Fact]
        public void DefaultOutputDirectoryIsNotSavedAsAnOverride()
        {
            PlateExportCommonOptions opts = new PlateExportCommonOptions();
            opts.InitToDefaults();
            opts.DefaultOutDir = "/jobs/1234";
            PlateExportCommonOptionsControl control = new PlateExportCommonOptionsControl();
            // When the output directory equals the default, GetParams reports no override, so a
            // plain default is not written back as an explicit override.
            control.Init(opts, null);
            control.UpdateUnboundDataFromDg();
            Assert.Null(control.GetParams().OverrideOutDir);
        }

        [Fact]
        public void AddingStopsAtTwentyFields()
        {
            PlateExportConfigurationDg dg = OpenDefaults();
            // Two default rows plus 18 added rows makes 20. The next addRowBtn click raises a
            // message box and the row count stays at 20.
            for (int i = 2; i < 20; i++)
                AddField(dg, PlateExportField.PefType.PLATENO, f => { });
            Ui.Box box = Ui.AnswerMessageBox();
            Ui.Find<Button>(dg, "addRowBtn").PerformClick();
            Assert.NotNull(box.Caption);
            Assert.Equal(20, Ui.Find<DataGridView>(dg, "dgv1").Rows.Count);
            dg.Close();
        }

        [Fact]
        public void FieldDialogMakesAComboFieldWithItemsFromTheInputBox()
        {
            PlateExportField original = new JobnoExportField();
            // The dialog works from the given JOBNO field.
            PlateExportFieldConfigDg dg = new PlateExportFieldConfigDg(original);
            dg.Show();
            // Changing the type to COMBO enables the header box and makes GetField return a new
            // combo field, while the original keeps its JOBNO type.
            Ui.Find<ComboBox>(dg, "typeComboBox").SelectedIndex = (int)PlateExportField.PefType.COMBO;
            Assert.True(Ui.Find<TextBox>(dg, "headerTextBox").Enabled);
            Ui.Find<TextBox>(dg, "headerTextBox").Text = "Stage";
            Ui.Find<TextBox>(dg, "prefixTextBox").Text = "-";
            Ui.WhenShown<InputBox>(ib => { Ui.Find<TextBox>(ib, "inputTextBox").Text = "Rough"; Ui.Find<Button>(ib, "okBtn").PerformClick(); });
            Ui.Find<Button>(dg, "addItemButton").PerformClick();
            Ui.Find<Button>(dg, "okBtn").PerformClick();

            Assert.Equal(DialogResult.OK, dg.DialogResult);
            GenericComboboxPlateExportField field = Assert.IsType<GenericComboboxPlateExportField>(dg.GetField());
            Assert.Equal(new[] { "Rough" }, field.Items);
            Assert.Equal("Stage", field.HeaderText);
            // The example text is the prefix followed by the first item: "-" plus "Rough" gives
            // "-Rough".
            Assert.Equal("-Rough", field.GetExampleText());
            Assert.Equal(PlateExportField.PefType.JOBNO, original.FieldType);
        }

        [Fact]
        public void FieldDialogKeepsTheFieldUntilEveryCheckPasses()
        {
            PlateCodeExportField original = new PlateCodeExportField(new List<Pair<string, string>> { new Pair<string, string>("CORE BLOCK", "CB") });
            PlateExportFieldConfigDg dg = new PlateExportFieldConfigDg(original);
            dg.Show();
            // The plate-specific option is disabled for a plate code field.
            Assert.False(Ui.Find<CheckBox>(dg, "plateSpecificCheckBox").Enabled);

            // A prefix containing a double quote is refused with Invalid Entry.
            Ui.Find<TextBox>(dg, "prefixTextBox").Text = "a\"b";
            Ui.Box box = Ui.AnswerMessageBox();
            Ui.Find<Button>(dg, "okBtn").PerformClick();
            Assert.Equal("Invalid Entry", box.Caption);

            Ui.Find<TextBox>(dg, "prefixTextBox").Text = "";
            Ui.Find<Button>(dg, "addItemButton").PerformClick();
            box = Ui.AnswerMessageBox();
            Ui.Find<Button>(dg, "okBtn").PerformClick();
            Assert.Equal("Error", box.Caption);
            // Cancelling after the failed OK attempts leaves the original untouched: it still has
            // its single CB item and a null prefix.
            Ui.Find<Button>(dg, "cancelBtn").PerformClick();

            Assert.Equal("CB", original.Items.Single().Second);
            Assert.Null(original.Prefix);
        }

        [Fact]
        public void OptionsPanelsRefuseEmptyInput()
        {
            // A plate code field built with null gets a default list of 12 items.
            PlateCodeExportField codes = new PlateCodeExportField(null);
            foreach (PlateExportField field in new PlateExportField[] { new GenericComboboxPlateExportField(null), new FixedTextPlateExportField(null), codes })
            {
                Form form = new Form();
                // Each panel is hosted on its own shown form. For each of these three field kinds,
                // OnOk returns false and shows an Error box.
                PlateExportFieldOptionsPanel panel = OptionsPanelFactory.Go(field.FieldType, field);
                form.Controls.Add(panel);
                form.Show();
                Ui.Box box = Ui.AnswerMessageBox();
                Assert.False(panel.OnOk());
                Assert.Equal("Error", box.Caption);
                form.Close();
            }
            Assert.Equal(12, codes.Items.Count);
            // JOBNO has no options panel, so the factory returns null for it.
            Assert.Null(OptionsPanelFactory.Go(PlateExportField.PefType.JOBNO, new JobnoExportField()));
        }

        [Fact]
        public void ComboPanelFillsAFieldThatHasNoList()
        {
            // Items is forced to null to check that the panel builds the list itself when the
            // first item is added through the input box.
            GenericComboboxPlateExportField field = new GenericComboboxPlateExportField(null) { Items = null };
            Form form = new Form();
            PlateExportFieldOptionsPanel panel = OptionsPanelFactory.Go(field.FieldType, field);
            form.Controls.Add(panel);
            form.Show();
            Ui.WhenShown<InputBox>(ib => { Ui.Find<TextBox>(ib, "inputTextBox").Text = "Rough"; Ui.Find<Button>(ib, "okBtn").PerformClick(); });
            Ui.Find<Button>(panel, "addItemButton").PerformClick();
            Assert.True(panel.OnOk());
            Assert.Equal(new[] { "Rough" }, field.Items);
            form.Close();
        }

        [Fact]
        public void FieldTypesPlateCodesAndExamples()
        {
            // Every enum value survives a round trip through PeftToString and PeftFromString, and
            // the factory produces a field of the same type.
            foreach (PlateExportField.PefType type in Enum.GetValues(typeof(PlateExportField.PefType)))
            {
                Assert.Equal(type, PlateExportField.PeftFromString(PlateExportField.PeftToString(type)));
                Assert.Equal(type, PlateExportFieldFactory.Go(type).FieldType);
            }
            // A string that matches no type converts to -1 instead of throwing.
            Assert.Equal((PlateExportField.PefType)(-1), PlateExportField.PeftFromString("date"));

            PlateCodeExportField codes = new PlateCodeExportField(new List<Pair<string, string>>
            {
                new Pair<string, string>("CAVITY BLOCK", "CV"), new Pair<string, string>("CORE BLOCK", "CR")
            });
            // The lower-case "core" still finds CORE BLOCK and returns CR, so matching ignores
            // case and does not need the whole name. A name that matches nothing comes back
            // unchanged.
            Assert.Equal("CR", codes.GenerateCode("core"));
            Assert.Equal("Ejector", codes.GenerateCode("Ejector"));
            // The options string joins the codes in list order with ", ".
            Assert.Equal("CV, CR", codes.GetOptionsString());
            Assert.Equal(12, new PlateCodeExportField(null).Items.Count);
        }

        /// <summary>
        /// Builds one field of each kind with non-default settings, so a round trip that drops a
        /// setting shows up in the compared strings.
        /// </summary>
        static PlateExportField[] EveryKindOfField()
        {
            DateExportField date = new DateExportField { DatePattern = "yyMMdd", Prefix = "_" };
            return new PlateExportField[]
            {
                new JobnoExportField(), date, new FixedTextPlateExportField("REV"),
                new GenericComboboxPlateExportField(new List<string> { "A", "B" }) { HeaderText = "Stage", Required = true },
                new PlateCodeExportField(new List<Pair<string, string>> { new Pair<string, string>("CORE BLOCK", "CR") }),
            };
        }

        [Fact]
        public void CfgxRoundTripsOptionsAndEveryFieldKind()
        {
            // A Guid file name keeps parallel runs from sharing a file. WriteCfgx and LoadCfgx
            // both return 0 on success.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfgx");
            PlateExportCommonOptions opts = new PlateExportCommonOptions();
            opts.Formats.Iges = true;
            opts.Holes.eyeboltsOnly = true;
            opts.Misc.allCaps = true;
            opts.OverrideOutDir = "/jobs/out";
            Assert.Equal(0, PlateExportConfigFileIO.WriteCfgx(path, opts, new BindingList<PlateExportField>(EveryKindOfField())));

            PlateExportCommonOptions read;
            BindingList<PlateExportField> fields;
            Assert.Equal(0, PlateExportConfigFileIO.LoadCfgx(path, out read, out fields));
            Assert.True(read.Formats.Iges && read.Holes.eyeboltsOnly && read.Misc.allCaps && !read.Formats.Ckd);
            // An override directory that was written is read back as DefaultOutDir.
            Assert.Equal("/jobs/out", read.DefaultOutDir);
            // Each field is reduced to a string of its type, header, required flag, options and
            // example, so any lost setting makes the sequences differ.
            Assert.Equal(EveryKindOfField().Select(f => f.FieldType + f.HeaderText + f.Required + f.GetOptionsString() + f.GetExampleText()),
                         fields.Select(f => f.FieldType + f.HeaderText + f.Required + f.GetOptionsString() + f.GetExampleText()));

            // Fields with empty or null item lists must still load back with their types and in
            // the same order.
            PlateExportField[] noItems = { new PlateCodeExportField(new List<Pair<string, string>>()), new GenericComboboxPlateExportField(null) };
            Assert.Equal(0, PlateExportConfigFileIO.WriteCfgx(path, opts, new BindingList<PlateExportField>(noItems)));
            Assert.Equal(0, PlateExportConfigFileIO.LoadCfgx(path, out read, out fields));
            Assert.Equal(noItems.Select(f => f.FieldType), fields.Select(f => f.FieldType));
            File.Delete(path);
        }

        [Fact]
        public void MissingOrBrokenCfgxGivesDefaults()
        {
            // Three failing inputs are tried: truncated XML, a path that does not exist, and a
            // well-formed file naming an unknown field type.
            string broken = Path.GetTempFileName();
            File.WriteAllText(broken, "<PlateExport");
            string unknownField = broken + ".cfgx";
            File.WriteAllText(unknownField, "<Settings><PlateExport><Common><Step>true</Step></Common><FileNameTemplate><Field><Type>?</Type></Field></FileNameTemplate></PlateExport></Settings>");
            foreach (string path in new[] { broken, broken + ".missing", unknownField })
            {
                PlateExportCommonOptions opts;
                BindingList<PlateExportField> fields;
                Assert.Equal(-1, PlateExportConfigFileIO.LoadCfgx(path, out opts, out fields));
                Assert.True(opts.Holes.extractedHoles && opts.Misc.useUnderscores);
                Assert.Equal(new[] { "Jobno", "Plate Name" }, fields.Select(f => f.HeaderText));
                PlateExportConfigControl control = new PlateExportConfigControl();
                control.Init(path);
                // Step was true in the unknown-type file but comes back false here, so a failed
                // load discards the whole file instead of keeping the parts that parsed.
                Assert.True(control.mComOpts.Holes.extractedHoles && !control.mComOpts.Formats.Step);
            }
            File.Delete(broken);
            File.Delete(unknownField);
        }

        [Fact]
        public void ExportSurfacesEnablesOnlyTheGroupsThatExist()
        {
            // Only the first, third and sixth flags are true, and exactly three groups come back
            // checked. The groups passed as false start unchecked and their boxes are disabled.
            ExportSurfacesDg dg = new ExportSurfacesDg(true, false, true, false, false, true, false, false);
            dg.Show();
            Assert.True(dg.CavPartGeo && dg.CorePartGeo && dg.CavMrgGeo);
            Assert.False(dg.CavPlGeo || dg.CorePlGeo || dg.CavHeGeo || dg.CoreHeGeo || dg.CoreMrgGeo);
            Assert.False(Ui.Find<CheckBox>(dg, "cavPlGeo").Enabled);
            // Unchecking a box is reflected straight away in the matching property.
            Ui.Find<CheckBox>(dg, "cavPartGeo").Checked = false;
            Assert.False(dg.CavPartGeo);
            dg.Close();
        }
    }
}
