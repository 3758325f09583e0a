// Does the CAD program's part and no more: creates the module's classes joined as the host joins
// them (wrappers over the host's native presenters, the dialogs, the .cfgx entry points) and shows
// the dialog a command names. What a dialog returns is printed on stdout.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Host
{
    using CyreDex;
    using CyreDex.Licensing;

    /// <summary>
    /// unsafe because the commands pass native pointers to strings, the .cfgx file and presenters
    /// into Module1.
    /// </summary>
    static unsafe class Program
    {
        const string Usage = "usage: Host plate-export <settings path without .cfgx>\n"
            + "       Host license <license folder>\n"
            + "       Host interference-check <group name>...\n"
            + "       Host interference-report <rows file: components|distances a line>\n"
            + "       Host export-surfaces <eight 0/1 flags>";

        /// <summary>
        /// Windows Forms dialogs, including the common file dialogs, need a single-threaded
        /// apartment thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the command is empty, matches nothing and the usage text is
            // printed.
            string command = args.Length > 0 ? args[0] : "";
            string[] input = args.Skip(1).ToArray();
            // Argument counts are checked per command, and interference-check accepts any number
            // of group names, even none. For export-surfaces, any flag other than exactly "1"
            // counts as false, so "1 0 yes 1 0 0 0 1" gives true, false, false, true, false,
            // false, false, true.
            if (command == "plate-export" && input.Length == 1)
                PlateExport(input[0]);
            else if (command == "license" && input.Length == 1)
                License(input[0]);
            else if (command == "interference-check")
                InterferenceCheck(input);
            else if (command == "interference-report" && input.Length == 1)
                InterferenceReport(input[0]);
            else if (command == "export-surfaces" && input.Length == 8)
                ExportSurfaces(input.Select(flag => flag == "1").ToArray());
            else
            {
                Console.Error.WriteLine(Usage);
                // Exit code 1 only for a bad command line; a cancelled dialog still returns 0.
                return 1;
            }
            return 0;
        }

        static void PlateExport(string settingsPath)
        {
            // The path is given without .cfgx; the final message adds the extension only for
            // display.
            ATL.NativeString path = default(ATL.NativeString);
            Module1.SetStringText(&path, settingsPath);
            CfgxFile* file = Module1.GetCfgxFileSingleton();
            // Loading fills ManagedData.comOpts and ManagedData.fields, which the dialog is built
            // from; the same file object and path are reused for the save.
            Module1.LoadCfgxFile(file, &path);
            PlateExportConfigurationDg dg = new PlateExportConfigurationDg(ManagedData.comOpts, ManagedData.fields);
            // Cancel returns before anything is written, so the file on disk is left as loaded.
            if (dg.ShowDialog() != DialogResult.OK)
                return;
            // GetData must run before SaveCfgxFile, because the save writes what ManagedData
            // holds.
            dg.GetData(out ManagedData.comOpts, out ManagedData.fields);
            Module1.SaveCfgxFile(file, &path);
            Console.WriteLine("Saved " + Path.GetFullPath(settingsPath + ".cfgx"));
        }

        static void License(string folder)
        {
            // Status gives the license state the dialog opens with.
            HostLicenseHandler handler = new HostLicenseHandler { Directory = Path.GetFullPath(folder) };
            LicenseDgEventHandlerBase* native = Module1.NewNativePresenter<LicenseDgEventHandlerBase>(handler);
            new LicenseManagerDg(new LicenseDataPresenter(handler.Status(), native)).ShowDialog();
        }

        static void InterferenceCheck(string[] groups)
        {
            // CheckResult true makes the host's check succeed, so the Check button closes the
            // dialog with OK.
            HostInterfCheck host = new HostInterfCheck { CheckResult = true };
            // Metric follows the module's global unit flag, which also sets the default tolerance
            // a new CheckSpec row gets.
            ComParams com = new ComParams { GroupNames = groups, Metric = Module1.get_show_metric() };
            InterfCheckPresenterClr presenter = new InterfCheckPresenterClr(Module1.NewNativePresenter<InterfCheckPresenterBase>(host));
            // Stored in the presenter class's static field before the dialog is shown, as the
            // tests also do.
            InterfCheckPresenterClr.gInterfChkDg = new InterfCheckingDg(presenter, com, new CheckSpec[0]);
            // Prints the DialogResult's name, for example OK or Cancel.
            Console.WriteLine(InterfCheckPresenterClr.gInterfChkDg.ShowDialog());
        }

        static void InterferenceReport(string rowsFile)
        {
            // Lines without '|' are skipped. The text before the first '|' becomes the components
            // and the text after it, up to any second '|', the distance. For example,
            // "Pin-Plate|0.1" gives ("Pin-Plate", "0.1").
            InterfReportRow[] rows = File.ReadAllLines(rowsFile).Where(line => line.Contains('|'))
                .Select(line => line.Split('|')).Select(pair => new InterfReportRow(pair[0], pair[1])).ToArray();
            HostInterfReport host = new HostInterfReport { Rows = rows };
            InterfReportPresenterClr presenter = new InterfReportPresenterClr(Module1.NewNativePresenter<global::InterfReportPresenterBase>(host));
            new InterfReportDg(presenter, rows, true).ShowDialog();
        }

        static void ExportSurfaces(bool[] have)
        {
            ExportSurfacesDg dg = new ExportSurfacesDg(have[0], have[1], have[2], have[3], have[4], have[5], have[6], have[7]);
            if (dg.ShowDialog() != DialogResult.OK)
                return;
            // Read back in this order and printed as 0/1 separated by spaces, for example "1 0 1 0
            // 0 0 0 0".
            bool[] chosen = { dg.CavPartGeo, dg.CavPlGeo, dg.CorePartGeo, dg.CorePlGeo, dg.CavHeGeo, dg.CavMrgGeo, dg.CoreHeGeo, dg.CoreMrgGeo };
            Console.WriteLine(string.Join(" ", chosen.Select(c => c ? "1" : "0")));
        }
    }
}
