// Stand-in for the module's own native dialog code. The configuration dialogs were MFC dialogs
// compiled to machine code (their message maps, constructors, the code that loads and refreshes
// their controls, and the native copy and destroy of the module's structs); MFC does not run here
// and rebuilding the dialogs would outgrow all their callers. Each member here does only what the
// module's managed handlers rely on: a dialog is its block of memory, built where it was allocated.
using System.Runtime.InteropServices;

internal partial class Module1
{
	// Message maps: the stand-in dialogs handle no window messages.
	internal static unsafe AFX_MSGMAP* BomThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* EjectionBushingThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* EjectionPinThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* LeaderpinThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* OffsetThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* ChamferThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* ReturnPinsThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* ScrewsThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* ShoulderBushingThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* StopButtonsThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* ColorsThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* PlacementThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* GetSettingsThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* GetPlateExportThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* GetSprueWellThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* GetWaterlinesThisMessageMap() { return null; }
	internal static unsafe AFX_MSGMAP* GetCfgAppThisMessageMap() { return null; }

	// Constructors: the block the caller allocated becomes the dialog, its members zeroed.
	internal static unsafe cfgOffset* ConstructOffsetDialog(cfgOffset* memory)
	{
		*memory = default(cfgOffset);
		return memory;
	}
	internal static unsafe cfgplate_chamfer* ConstructChamferDialog(cfgplate_chamfer* memory)
	{
		*memory = default(cfgplate_chamfer);
		return memory;
	}
	internal static unsafe componPlacement* ConstructPlacementDialog(componPlacement* memory)
	{
		*memory = default(componPlacement);
		return memory;
	}

	// Loading values into controls and refreshing them: there are no controls here.
	internal static unsafe void LoadBomOptions(bom_options* dialog) { }
	internal static unsafe void LoadOffsetValues(cfgOffset* dialog) { }
	internal static unsafe void LoadChamferValues(cfgplate_chamfer* dialog) { }
	internal static unsafe void LoadColorValues(colors* dialog) { }
	internal static unsafe void LoadPlacementValues(componPlacement* dialog) { }
	internal static unsafe void RefreshOffsetUnits(cfgOffset* dialog) { }
	internal static unsafe void RefreshChamferUnits(cfgplate_chamfer* dialog, bool convert) { }
	internal static unsafe void SetColorsUnitSystem(colors* dialog, ushort unitSystem) { }
	internal static unsafe void RefreshSurfaceProjection(SurfProjDg* dialog) { }
	internal static unsafe void UpdateWaterlineSelection(Waterlines* dialog) { }
	internal static unsafe void UpdatePlacementChecked(componPlacement* dialog) { }
	internal static unsafe void UpdatePlacementUnchecked(componPlacement* dialog) { }
	internal static unsafe void ResetColorCombo(CColorCombo* comboBox) { }

	// Native copy and destroy of the module's structs.
	internal static unsafe void iw(FieldRow* target, FieldRow* source) { *target = *source; }
	internal static unsafe void ja(FieldRow* target) { *target = default(FieldRow); }
	internal static unsafe void jq(std.NativeRecordA* target, std.NativeRecordA* source) { *target = *source; }
	internal static unsafe void qa(std.NativeRecordB* target, std.NativeRecordB* source) { *target = *source; }
	internal static unsafe void qj(std.NativeRecordC* target, std.NativeRecordC* source) { *target = *source; }
	internal static unsafe void qr(std.NativeRecordD* target, std.NativeRecordD* source) { *target = *source; }
	internal static unsafe void tr(PlateRowData* target, PlateRowData* source) { *target = *source; }
	internal static unsafe void ts(PlateRowData* target) { *target = default(PlateRowData); }
	internal static unsafe void tx(std.NativeRecordE* target, std.NativeRecordE* source) { *target = *source; }
	internal static unsafe void wf(std.NativeRecordF* target, std.NativeRecordF* source) { *target = *source; }
	internal static unsafe void wg(std.NativeRecordF* target) { *target = default(std.NativeRecordF); }
	internal static unsafe void wl(TblockFieldRow* target, TblockFieldRow* source) { *target = *source; }
	internal static unsafe void wm(TblockFieldRow* target) { *target = default(TblockFieldRow); }
	internal static unsafe void wt(std.NativeRecordG* target, std.NativeRecordG* source) { *target = *source; }
}
