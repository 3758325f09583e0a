// Stand-in for the CAD program that loads this module: its configuration readers and the native
// presenters it hands to the module's wrappers. The host's native code is not here. A native
// presenter is a block of memory the host allocates, with the host's data kept beside it; every
// call prints one line with what it got and answers from that data (an Open with nothing kept yet
// leaves what it got). The license handler stands in for a licence server and refuses every code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

internal class HostBomConfig
{
	public CyreDex.FieldRow[] Rows;
	public string[] FieldTypes;
	public string[] JustifyTypes;
}

internal class HostInterfCheck
{
	public CyreDex.ComParams Com;
	public CyreDex.CheckSpec[] Rows;
	public bool CheckResult;
}

internal class HostInterfReport
{
	public CyreDex.InterfReportRow[] Rows;
}

internal class HostMpDg
{
	public CyreDex.MpDgData Data;
	public int OkResult;
}

internal class HostTbi
{
	public CyreDex.TblockFieldRow[] Rows;
	public string Name;
	public string Desc;
}

internal class HostLicenseHandler
{
	public string Directory;

	/// <summary>Unlicensed, trial over, for the handler's directory: the only state it gives.</summary>
	public CyreDex.Licensing.LicenseData Status()
	{
		CyreDex.Licensing.LicenseData d = new CyreDex.Licensing.LicenseData();
		d.xmdDir = Directory;
		d.SetToUnlicensed();
		return d;
	}
}

internal partial class Module1
{
	private static readonly Dictionary<nint, object> hostPresenters = new Dictionary<nint, object>();

	/// <summary>Allocates a native presenter owning the host's data.</summary>
	internal static unsafe T* NewNativePresenter<T>(object hostData) where T : unmanaged
	{
		T* presenter = (T*)AllocateMemory((uint)sizeof(T));
		hostPresenters[(nint)presenter] = hostData;
		return presenter;
	}

	private static unsafe H Host<H>(void* presenter, string call, params object[] got)
	{
		Console.WriteLine(call + "(" + string.Join(", ", got.Select(Describe)) + ")");
		return (H)hostPresenters[(nint)presenter];
	}

	private static string Describe(object value)
	{
		CyreDex.CheckSpec check = value as CyreDex.CheckSpec;
		if (check != null)
			return (check.Active ? "" : "inactive ") + check.Check + " against " + check.Against + " within " + check.Within;
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join("; ", ((IEnumerable)value).Cast<object>().Select(Describe)) + "]";
		return value == null ? "null" : value.ToString();
	}

	// The host's configuration: a file that is missing cannot be read.
	internal static string HostConfigPath;
	internal static int HostWarningLevel;
	internal static bool HostVendorsLoaded;

	internal static unsafe int xmd_read_config(char* cfgpath)
	{
		HostConfigPath = new string(cfgpath);
		return File.Exists(HostConfigPath) ? 0 : -1;
	}

	internal static unsafe int wl_read_config(char* cfgpath)
	{
		return File.Exists(new string(cfgpath)) ? 0 : -1;
	}

	internal static unsafe void* cfg_vendors() { return null; }
	internal static unsafe void vendor_preference_init(void* vendors) { HostVendorsLoaded = true; }
	internal static int GetWarningLevel() { return 1; }
	internal static void error_set_warnlevel(char level) { HostWarningLevel = level; }

	// BOM configuration
	internal static unsafe CyreDex.FieldRow[] BomGetRows(BomConfigPresenterBase* p) { return Host<HostBomConfig>(p, "BomConfigPresenter.GetRows").Rows; }
	internal static unsafe string[] BomGetFieldTypes(BomConfigPresenterBase* p) { return Host<HostBomConfig>(p, "BomConfigPresenter.GetFieldTypes").FieldTypes; }
	internal static unsafe string[] BomGetJustifyTypes(BomConfigPresenterBase* p) { return Host<HostBomConfig>(p, "BomConfigPresenter.GetJustifyTypes").JustifyTypes; }

	internal static unsafe bool BomOnOk(BomConfigPresenterBase* p, CyreDex.FieldRow[] rows)
	{
		Host<HostBomConfig>(p, "BomConfigPresenter.OnOk", rows.Select(r => r.title)).Rows = rows;
		return true;
	}

	// Interference checking: save keeps what it got, open gives back what was kept.
	private static unsafe HostInterfCheck InterfCheckKeep(InterfCheckPresenterBase* p, string call, CyreDex.ComParams com, CyreDex.CheckSpec[] rows)
	{
		HostInterfCheck host = Host<HostInterfCheck>(p, call, com.GroupNames, rows);
		host.Com = com;
		host.Rows = rows;
		return host;
	}

	internal static unsafe void InterfCheckOnClickSave(InterfCheckPresenterBase* p, ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows) { InterfCheckKeep(p, "InterfCheckPresenter.OnClickSave", com, rows); }
	internal static unsafe void InterfCheckOnClickSaveAs(InterfCheckPresenterBase* p, ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows) { InterfCheckKeep(p, "InterfCheckPresenter.OnClickSaveAs", com, rows); }
	internal static unsafe bool InterfCheckOnCheck(InterfCheckPresenterBase* p, ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows) { return InterfCheckKeep(p, "InterfCheckPresenter.OnCheck", com, rows).CheckResult; }
	internal static unsafe void InterfCheckOnClose(InterfCheckPresenterBase* p) { Host<HostInterfCheck>(p, "InterfCheckPresenter.OnClose"); }

	internal static unsafe void InterfCheckOnClickOpen(InterfCheckPresenterBase* p, ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows)
	{
		HostInterfCheck host = Host<HostInterfCheck>(p, "InterfCheckPresenter.OnClickOpen", com.GroupNames, rows);
		if (host.Com == null)
			return;
		com = host.Com;
		rows = host.Rows;
	}

	// Interference report
	internal static unsafe void InterfReportOnRowChanged(InterfReportPresenterBase* p, int newRow) { Host<HostInterfReport>(p, "InterfReportPresenter.OnRowChanged", newRow); }
	internal static unsafe void InterfReportOnBackup(InterfReportPresenterBase* p) { Host<HostInterfReport>(p, "InterfReportPresenter.OnBackup"); }
	internal static unsafe void InterfReportOn3dRadio(InterfReportPresenterBase* p) { Host<HostInterfReport>(p, "InterfReportPresenter.On3dRadio"); }
	internal static unsafe void InterfReportOn2dRadio(InterfReportPresenterBase* p) { Host<HostInterfReport>(p, "InterfReportPresenter.On2dRadio"); }
	internal static unsafe CyreDex.InterfReportRow[] InterfReportOnRecheck(InterfReportPresenterBase* p) { return Host<HostInterfReport>(p, "InterfReportPresenter.OnRecheck").Rows; }
	internal static unsafe void InterfReportOnClose(InterfReportPresenterBase* p) { Host<HostInterfReport>(p, "InterfReportPresenter.OnClose"); }

	// License handler: a licence server that refuses every code.
	internal static unsafe CyreDex.Licensing.LicenseData LicenseRegisterCode(LicenseDgEventHandlerBase* p, char* code)
	{
		return Host<HostLicenseHandler>(p, "LicenseDgEventHandler.RegisterCode", code == null ? null : new string(code)).Status();
	}

	internal static unsafe int LicenseReleased(LicenseDgEventHandlerBase* p)
	{
		Host<HostLicenseHandler>(p, "LicenseDgEventHandler.LicenseReleased");
		return 0;
	}

	// Mold plate dialog: changes are kept by the host.
	internal static unsafe int MpDgOnOk(MpDgPresenterBase* p) { return Host<HostMpDg>(p, "MpDgPresenter.OnOk").OkResult; }
	internal static unsafe void MpDgOnClickPlEdit(MpDgPresenterBase* p) { Host<HostMpDg>(p, "MpDgPresenter.OnClickPlEdit"); }
	internal static unsafe void MpDgOnClickClamping(MpDgPresenterBase* p) { Host<HostMpDg>(p, "MpDgPresenter.OnClickClamping"); }
	internal static unsafe void MpDgOnChangeHorClear(MpDgPresenterBase* p, ref CyreDex.MpDgData d) { Host<HostMpDg>(p, "MpDgPresenter.OnChangeHorClear", d.Hcl).Data = d; }
	internal static unsafe void MpDgOnChangeVerClear(MpDgPresenterBase* p, ref CyreDex.MpDgData d) { Host<HostMpDg>(p, "MpDgPresenter.OnChangeVerClear", d.Vcl).Data = d; }
	internal static unsafe void MpDgOnChangeEjDist(MpDgPresenterBase* p, ref CyreDex.MpDgData d) { Host<HostMpDg>(p, "MpDgPresenter.OnChangeEjDist", d.Ejdist).Data = d; }
	internal static unsafe void MpDgOnLayoutChange(MpDgPresenterBase* p, ref CyreDex.MpDgData d) { Host<HostMpDg>(p, "MpDgPresenter.OnLayoutChange", d.Width, d.Height, d.Length).Data = d; }
	internal static unsafe void MpDgOnPlateTableChange(MpDgPresenterBase* p, int rowIndex, int colIndex, ref CyreDex.MpDgData d) { Host<HostMpDg>(p, "MpDgPresenter.OnPlateTableChange", rowIndex, colIndex).Data = d; }

	internal static unsafe string MpDgCalcEvaluate(MpDgPresenterBase* p, char* strIn)
	{
		string text = new string(strIn);
		Host<HostMpDg>(p, "MpDgPresenter.CalcEvaluate", text);
		return text;
	}

	// Title block: a format change gives the host's rows for the new format.
	internal static unsafe void TbiOnChangeFormat(TbiPresenterBase* p, ref CyreDex.TblockFieldRow[] curTable) { curTable = Host<HostTbi>(p, "TbiPresenter.OnChangeFormat", curTable.Length + " rows").Rows; }
	internal static unsafe CyreDex.TblockFieldRow[] TbiGetRows(TbiPresenterBase* p) { return Host<HostTbi>(p, "TbiPresenter.GetRows").Rows; }
	internal static unsafe string TbiGetName(TbiPresenterBase* p) { return Host<HostTbi>(p, "TbiPresenter.GetName").Name; }
	internal static unsafe string TbiGetDesc(TbiPresenterBase* p) { return Host<HostTbi>(p, "TbiPresenter.GetDesc").Desc; }
}
