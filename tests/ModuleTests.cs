using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    using CyreDex;
    using CyreDex.Licensing;

    public unsafe class ModuleTests
    {
        /// <summary>A native dialog's memory block, zeroed as its constructor leaves it.</summary>
        static T* Block<T>() where T : unmanaged
        {
            // AllocHGlobal does not clear memory, so the default(T) store is what makes every
            // field zero.
            T* block = (T*)Marshal.AllocHGlobal(sizeof(T));
            *block = default(T);
            return block;
        }

        /// <summary>
        /// Offsets are in bytes and are added to the address before the cast, so D(block, 120) is
        /// the double starting 120 bytes in, not the 120th double.
        /// </summary>
        static double* D(void* block, int offset) { return (double*)((nint)block + offset); }
        static int* I(void* block, int offset) { return (int*)((nint)block + offset); }

        [Fact]
        public void LicenseManagerStaysUnlicensedWhenTheServerRefuses()
        {
            // Each run gets its own fresh temp folder, so the license files written next cannot
            // meet another run's files.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string license = Path.Combine(dir, "license.licx");
            // license.licx is the installed license and offered.licx is the file picked in the
            // import dialog.
            File.WriteAllText(license, "Code: OLD\n");
            string offered = Path.Combine(dir, "offered.licx");
            File.WriteAllText(offered, "Code: NEW\n");
            HostLicenseHandler host = new HostLicenseHandler { Directory = dir };
            LicenseManagerDg dg = new LicenseManagerDg(new LicenseDataPresenter(host.Status(), Module1.NewNativePresenter<LicenseDgEventHandlerBase>(host)));
            dg.Show();
            // Joins the four controls' Text with '|', so one Equals covers the status, the expiry
            // and both button captions.
            Func<string> shown = () => string.Join("|", new[] { "LicenseStatus", "LicenseExpiry", "impExpBtn", "regBtn" }.Select(n => Ui.Find<Control>(dg, n).Text));
            Assert.Equal("UNLICENSED|N/A|&Import...|&Refresh", shown());
            Assert.StartsWith("Code: OLD", Ui.Find<TextBox>(dg, "licCodeTextBox").Text);

            // Refresh tries the installed code OLD, and Import answers the Open dialog with
            // offered.licx, which tries NEW. Both are refused.
            string lines = Ui.HostLines(() =>
            {
                Ui.Find<Button>(dg, "regBtn").PerformClick();
                // The first lambda matches a form with an Open button. The second types the
                // offered path into that form's second plain ComboBox and clicks Open; the exact
                // type check skips derived combo boxes.
                using (Ui.Answering(f => f.Controls.OfType<Button>().Any(b => b.Text == "Open"), f =>
                {
                    f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = offered;
                    f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }))
                    Ui.Find<Button>(dg, "impExpBtn").PerformClick();
            });
            Assert.Contains("RegisterCode(OLD)", lines);
            Assert.Contains("RegisterCode(NEW)", lines);
            Assert.Equal("UNLICENSED|N/A|&Import...|&Refresh", shown());
            dg.Close();
            // A refused import must leave the installed file as it was, even though NEW was read
            // from offered.licx.
            Assert.Equal("Code: OLD\n", File.ReadAllText(license));
        }

        [Fact]
        public void InterferenceReportReachesThePresenter()
        {
            HostInterfReport host = new HostInterfReport { Rows = new[] { new InterfReportRow("Pin-Plate", "0.1"), new InterfReportRow("Bolt-Plate", "0.2") } };
            InterfReportDg dg = null;
            string lines = Ui.HostLines(() =>
            {
                // Built and shown inside the gathered block, because the first call recorded,
                // On3dRadio, comes from building or showing the dialog.
                dg = new InterfReportDg(new InterfReportPresenterClr(Module1.NewNativePresenter<global::InterfReportPresenterBase>(host)), host.Rows, true);
                dg.Show();
                Assert.NotNull(Ui.Find<Button>(dg, "BackupButton").Image);
                Ui.Find<RadioButton>(dg, "ViewIn2dButton").Checked = true;
                DataGridView grid = Ui.Find<DataGridView>(dg, "dgv");
                grid.CurrentCell = grid[0, 1];
                // Changing host.Rows before the re-run shows that the grid is refilled from the
                // presenter's answer, not from the rows given to the constructor.
                host.Rows = new[] { new InterfReportRow("Sprue-Plate", "0.3"), new InterfReportRow("Leader-Plate", "0.4") };
                Ui.Find<Button>(dg, "ReRunChecksButton").PerformClick();
                Assert.Equal("Sprue-Plate", grid[0, 0].Value);
                dg.Close();
            });
            Assert.StartsWith("InterfReportPresenter.On3dRadio()", lines);
            foreach (string call in new[] { "On2dRadio()", "OnRowChanged(1)", "OnRecheck()", "OnClose()" })
                Assert.Contains("InterfReportPresenter." + call, lines);
        }

        [Fact]
        public void InterferenceCheckingEditsRowsAndReachesThePresenter()
        {
            HostInterfCheck host = new HostInterfCheck { CheckResult = true };
            ComParams com = new ComParams { GroupNames = new[] { "Cavity", "Core" }, Metric = true };
            InterfCheckingDg dg = new InterfCheckingDg(new InterfCheckPresenterClr(Module1.NewNativePresenter<InterfCheckPresenterBase>(host)), com, new CheckSpec[0]);
            InterfCheckPresenterClr.gInterfChkDg = dg;
            dg.Show();
            DataGridView grid = Ui.Find<DataGridView>(dg, "dgv");
            grid.Focus();
            DataGridViewComboBoxColumn check = (DataGridViewComboBoxColumn)grid.Columns[1];

            // The edits fill the new row: column 1 by picking a listed group, column 2 by typing a
            // group not in the list, and column 3 with the tolerance text.
            grid.CurrentCell = grid[1, 0];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedItem = "Cavity";
            grid.CurrentCell = grid[2, 0];
            grid.BeginEdit(true);
            // A typed group that is not yet an item goes through the dialog's CellValidating path,
            // which adds it to both columns.
            grid.EditingControl.Text = "Mold Base";
            grid.CurrentCell = grid[3, 0];
            grid.BeginEdit(true);
            // The last cell is left in edit mode; the Save click's EndEdit commits it before the
            // rows are read.
            grid.EditingControl.Text = "0.01";

            string lines = Ui.HostLines(() =>
            {
                Ui.Find<Button>(dg, "SaveBtn").PerformClick();
                Ui.Find<Button>(dg, "CheckBtn").PerformClick();
            });
            // 0.01 passes through CheckSpec and comes out with four decimals as 0.0100, as the
            // Within test below also shows.
            Assert.Contains("OnClickSave([Cavity; Core], [Cavity against Mold Base within 0.0100])", lines);
            // The two group names come first in their given order, then the typed group, added
            // once.
            Assert.Equal(new[] { "Cavity", "Core", "Mold Base" }, check.Items.Cast<string>());
            Assert.Contains("InterfCheckPresenter.OnCheck", lines);
            Assert.Contains("InterfCheckPresenter.OnClose", lines);
            // CheckResult true lets OnCheck succeed, so the dialog ends with OK and reports
            // OnClose on closing.
            Assert.Equal(DialogResult.OK, dg.DialogResult);
            Assert.False(dg.Visible);
        }

        [Fact]
        public void WithinKeepsTheOldToleranceForTextThatDoesNotParse()
        {
            // CheckSpec(false) is the non-metric case, whose default tolerance reads 0.0020.
            CheckSpec spec = new CheckSpec(false);
            Assert.Equal("0.0020", spec.Within);
            spec.Within = "0.1";
            Assert.Equal("0.1000", spec.Within);
            // Text that does not parse is kept for display, while the numeric value stays at the
            // last parsed 0.1.
            spec.Within = "tight";
            Assert.Equal(0.1, spec.WithinD);
            Assert.Equal("tight", spec.Within);
        }

        [Fact]
        public void PresentersReachTheNativePresenterWithTheirValues()
        {
            // Each presenter gets a host that supplies values and receives edits, so the asserts
            // check both directions of the native round trip.
            HostBomConfig bomHost = new HostBomConfig { Rows = new[] { new FieldRow("Qty", "Left", "Number") }, FieldTypes = new[] { "Number" }, JustifyTypes = new[] { "Left", "Right" } };
            global::BomConfigPresenter bom = new global::BomConfigPresenter(Module1.NewNativePresenter<global::BomConfigPresenterBase>(bomHost));
            HostMpDg mpHost = new HostMpDg { OkResult = 1 };
            global::MpDgPresenter mp = new global::MpDgPresenter(Module1.NewNativePresenter<MpDgPresenterBase>(mpHost));
            HostTbi tbiHost = new HostTbi { Rows = new[] { new TblockFieldRow { title = "Drawn", value = "JS" } }, Name = "A3", Desc = "Metric sheet" };
            global::TbiPresenter tbi = new global::TbiPresenter(Module1.NewNativePresenter<TbiPresenterBase>(tbiHost));
            FieldRow[] edited = { new FieldRow("Part", "Right", "Text") };
            MpDgData data = new MpDgData { Hcl = 2.5 };
            TblockFieldRow[] table = new TblockFieldRow[0];

            string lines = Ui.HostLines(() =>
            {
                // Assert.Same shows the rows array passes through without a copy.
                Assert.Same(bomHost.Rows, bom.GetRows());
                Assert.Equal(new[] { "Left", "Right" }, bom.GetJustifyTypes());
                Assert.True(bom.OnOk(edited));
                Assert.Equal(1, mp.OnOk());
                mp.OnChangeHorClear(ref data);
                // The expression, including a non-ASCII character, comes back unchanged, so the
                // text survives the trip through native code.
                Assert.Equal("25.4*2 é", mp.CalcEvaluate("25.4*2 é"));
                tbi.OnChangeFormat(ref table);
                Assert.Equal("Metric sheet", tbi.GetDesc());
            });
            // OnOk hands the edited array itself to the host.
            Assert.Same(edited, bomHost.Rows);
            Assert.Equal(2.5, mpHost.Data.Hcl);
            Assert.Same(tbiHost.Rows, table);
            Assert.Contains("BomConfigPresenter.OnOk([Part])", lines);
            Assert.Contains("MpDgPresenter.OnChangeHorClear(2.5)", lines);
            Assert.Contains("MpDgPresenter.CalcEvaluate(25.4*2 é)", lines);

            PlateRow copy = new PlateRow { Allow_x_offset = true, Allow_y_offset = true }.Copy();
            Assert.True(copy.Allow_x_offset && copy.Allow_y_offset);
        }

        [Fact]
        public void ScrewsUnitToggleKeepsBothValueSets()
        {
            // Offsets 120 and 136 hold the shown pair, 192 and 208 the other unit's saved pair,
            // and 144 an int flag for which pair is shown. Toggling swaps in 50.8 and 2.54 and
            // sets 144 to 1. After 120 is edited to 60 and toggled back, 2.0 and 0.1 return and 60
            // is stored at 192, so neither set is recomputed from the other.
            cfgScrews* screws = Block<cfgScrews>();
            Module1.set_show_metric(false);
            *D(screws, 120) = 2.0;
            *D(screws, 136) = 0.1;
            *D(screws, 192) = 50.8;
            *D(screws, 208) = 2.54;
            Module1.ToggleScrewsUnits(screws);
            Assert.Equal(new[] { 50.8, 2.54, 1 }, new[] { *D(screws, 120), *D(screws, 136), *I(screws, 144) });
            *D(screws, 120) = 60.0;
            Module1.ToggleScrewsUnits(screws);
            Assert.Equal(new[] { 2.0, 0.1, 0, 60.0 }, new[] { *D(screws, 120), *D(screws, 136), *I(screws, 144), *D(screws, 192) });

            CDataExchange* exchange = Block<CDataExchange>();
            // SaveAndValidate 1 is the direction in which the exchange reads and checks the
            // dialog's values.
            exchange->SaveAndValidate = 1;
            *D(screws, 128) = *D(screws, 152) = 1.5;
            *D(screws, 120) = 13.0;
            // With 144 at 0, 120 at 13, and 128 and 152 both at 1.5, the exchange refuses by
            // throwing OperationCanceledException. Setting 144 to 1 lets the same values pass.
            Assert.Throws<OperationCanceledException>(() => Module1.ExchangeScrewsData(screws, exchange));
            *I(screws, 144) = 1;
            Module1.ExchangeScrewsData(screws, exchange);
        }

        [Fact]
        public void SprueWellConvertsOnceAndClamps()
        {
            // 128 and 152 convert by a factor of 25.4: 1.0 becomes 25.4 and 0.5 becomes 12.7,
            // while the byte at 120 follows the global flag to 1.
            SprueWellDg* well = Block<SprueWellDg>();
            Module1.set_show_metric(false);
            *D(well, 128) = 1.0;
            *D(well, 152) = 0.5;
            Module1.ToggleMetricUnits(well);
            Assert.True(Module1.get_show_metric());
            Assert.Equal(new[] { 25.4, 12.7, 1 }, new[] { *D(well, 128), *D(well, 152), *(byte*)((nint)well + 120) });

            // With the global flag reset, two refreshes convert 25.4 back to 1.0 only once; a
            // second conversion would give about 0.039.
            Module1.set_show_metric(false);
            Module1.RefreshMetricState(well);
            Module1.RefreshMetricState(well);
            Assert.Equal(1.0, *D(well, 128), 9);

            *D(well, 136) = 1.5;
            // 136 is brought down to 1.0, the value 128 holds at this point.
            Module1.ClampFirstMax(well);
            Assert.Equal(1.0, *D(well, 136), 9);
            *D(well, 144) = 0.25;
            Module1.ClampSecondMin(well);
            Assert.Equal(0.5, *D(well, 144), 9);
        }

        [Fact]
        public void WaterlineListIsRebuiltPerModeWithItsSavedSelection()
        {
            Waterlines* waterlines = Block<Waterlines>();
            *I(waterlines, 332) = 7001;
            *I(waterlines, 596) = 1;
            *I(waterlines, 632) = 3;
            // Each name is four UTF-16 chars including the terminator, written 368 bytes apart
            // from offset 8376, so WL1 starts at 8744.
            for (int i = 0; i < 3; i++)
                Marshal.Copy(("WL" + i + "\0").ToCharArray(), 0, (IntPtr)((nint)waterlines + 8376 + i * 368), 4);
            Module1.RepopulateWaterlineList(waterlines);
            Assert.Equal(new[] { "WL0", "WL1", "WL2" }, Module1.Windows[7001].Items);
            Assert.Equal(0, Module1.Windows[7001].Selection);

            // Sets the list selection to 2 before the byte at 640 is set; the rebuild that follows
            // keeps index 2 and still has three items.
            Module1.SendMessageW(7001, 334u, 2u, 0);
            *(byte*)((nint)waterlines + 640) = 1;
            Module1.RepopulateWaterlineList(waterlines);
            Assert.Equal(2, Module1.Windows[7001].Selection);
            Assert.Equal(3, Module1.Windows[7001].Items.Count);

            *I(waterlines, 14316) = 40;
            *(byte*)((nint)waterlines + 640) = 0;
            *I(waterlines, 632) = 12;
            // With 40 at 14316, 0 at 640 and 12 at 632, the rebuilt selection is 9, so it is
            // derived from these fields rather than kept from before.
            Module1.RepopulateWaterlineList(waterlines);
            Assert.Equal(9, Module1.Windows[7001].Selection);
        }

        [Fact]
        public void ComponentTypesAndConfigInit()
        {
            // 17 and 18 both map to type 4, and 0 and 100 both give 0.
            Assert.Equal(new[] { 0, 7, 2, 4, 4, 29, 0 }, new[] { 0, 1, 3, 17, 18, 47, 100 }.Select(Module1.comptype_from_rowid));

            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string present = Path.GetTempFileName();
            using (msclr.interop.marshal_context context = new msclr.interop.marshal_context())
            {
                Module1.HostVendorsLoaded = false;
                // A missing file gives -1 and leaves HostVendorsLoaded false. An existing file,
                // even the empty one GetTempFileName creates, gives 0 and sets the flag.
                Assert.Equal(-1, Module1.config_init(context.ConvertToNative(&missing)));
                Assert.False(Module1.HostVendorsLoaded);
                Assert.Equal(0, Module1.config_init(context.ConvertToNative(&present)));
                Assert.True(Module1.HostVendorsLoaded);
                Assert.Equal(1, Module1.HostWarningLevel);
            }
        }

        [Fact]
        public void CfgxEntryPointsSaveAndLoadManagedData()
        {
            string basePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ATL.NativeString path = default(ATL.NativeString);
            Module1.SetStringText(&path, basePath);
            // Only Sat and one fixed-text field are set, so the round trip can be told apart from
            // the defaults.
            ManagedData.comOpts = new PlateExportCommonOptions();
            ManagedData.comOpts.Formats.Sat = true;
            ManagedData.fields = new BindingList<PlateExportField> { new FixedTextPlateExportField("MOLD") };
            Module1.SaveCfgxFile(Module1.GetCfgxFileSingleton(), &path);
            Assert.True(File.Exists(basePath + ".cfgx"));

            ManagedData.comOpts = new PlateExportCommonOptions();
            // fields is nulled so the later assert proves LoadCfgxFile rebuilt it from the file.
            ManagedData.fields = null;
            Module1.LoadCfgxFile(Module1.GetCfgxFileSingleton(), &path);
            Assert.True(ManagedData.comOpts.Formats.Sat);
            Assert.Equal("MOLD", Assert.IsType<FixedTextPlateExportField>(ManagedData.fields.Single()).Text);
            // The singleton returns the same native pointer on every call.
            Assert.True(Module1.GetCfgxFileSingleton() == Module1.GetCfgxFileSingleton());
            File.Delete(basePath + ".cfgx");
        }

        [Fact]
        public void ConvertToNativeGivesAUtf16CopyOwnedByTheContext()
        {
            // é and ✓ show that the copy keeps UTF-16 characters rather than narrowing them to a
            // code page.
            string text = "Plaque é ✓";
            msclr.interop.marshal_context context = new msclr.interop.marshal_context();
            char* copy = context.ConvertToNative(&text);
            Assert.Equal(text, new string(copy));
            // The copy is recorded in the context's clean-up list as an HGlobalString, so the
            // context owns it.
            Assert.IsType<msclr.interop.HGlobalString>(context._clean_up_list.Single());
            context.Dispose();

            ATL.NativeString target = default(ATL.NativeString), source = default(ATL.NativeString);
            Module1.SetStringText(&target, "old");
            Module1.SetStringText(&source, "new");
            // CopyNativeString replaces the target's old text with the source's.
            ATL.NativeString.CopyNativeString(&target, &source);
            Assert.Equal("new", new string(Module1.GetBufferSource(&target)));
        }
    }
}
