/*
 * Holds MFC dialog handlers, the link to the cfgx configuration file, and the module's runtime
 * startup and shutdown plumbing, all working on native objects through raw byte offsets. Most
 * dialog handlers call GetWindowItemInt with 1 before they read member values and with 0 after
 * they change them. Several handlers keep a per-dialog unit byte in step with the shared
 * ShowMetric flag. Cfgx loading and saving route through ManagedData's statics, so every CfgxFile
 * pointer shares one set of options and fields. The rest counts module initializations, runs exit
 * callbacks once, and keeps a reference-counted lock object.
 */
using CyreDex.PlateExport;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using CyreDex;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Calls GetWindowItemInt with 1, then has ResetChildControls pass the int at offset 244 to
	/// each child window.
	/// </summary>
	internal static unsafe void RefreshViewport(miscellaneous* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		Module1.ResetChildControls(dialog);
	}

	/// <summary>
	/// The int at 224 picks which of two doubles receives the value at 168: nonzero writes 312,
	/// zero writes 264, and the other slot keeps its old value. For example, flag 1 and value 2.5
	/// set 312 to 2.5 and leave 264 alone. The next four Sync methods follow the same pattern with
	/// other offsets.
	/// </summary>
	internal static unsafe void SyncHeightSetting(miscellaneous* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(int*)((nint)dialog + 224) != 0)
		{
			*(double*)((nint)dialog + 312) = *(double*)((nint)dialog + 168);
		}
		else
		{
			*(double*)((nint)dialog + 264) = *(double*)((nint)dialog + 168);
		}
	}

	internal static unsafe void SyncWidthSetting(miscellaneous* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(int*)((nint)dialog + 224) != 0)
		{
			*(double*)((nint)dialog + 320) = *(double*)((nint)dialog + 160);
		}
		else
		{
			*(double*)((nint)dialog + 272) = *(double*)((nint)dialog + 160);
		}
	}

	internal static unsafe void SyncDepthSetting(miscellaneous* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(int*)((nint)dialog + 224) != 0)
		{
			*(double*)((nint)dialog + 328) = *(double*)((nint)dialog + 152);
		}
		else
		{
			*(double*)((nint)dialog + 280) = *(double*)((nint)dialog + 152);
		}
	}

	internal static unsafe void SyncOffsetSetting(miscellaneous* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(int*)((nint)dialog + 224) != 0)
		{
			*(double*)((nint)dialog + 336) = *(double*)((nint)dialog + 176);
		}
		else
		{
			*(double*)((nint)dialog + 288) = *(double*)((nint)dialog + 176);
		}
	}

	/// <summary>
	/// Copies the value at 232 into 368 when the int at 224 is nonzero, else into 360; here the two
	/// slots are 8 bytes apart rather than 48 as in the other four.
	/// </summary>
	internal static unsafe void SyncScaleSetting(miscellaneous* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(int*)((nint)dialog + 224) != 0)
		{
			*(double*)((nint)dialog + 368) = *(double*)((nint)dialog + 232);
		}
		else
		{
			*(double*)((nint)dialog + 360) = *(double*)((nint)dialog + 232);
		}
	}

	internal static unsafe void ResetChildControls(miscellaneous* dialog)
	{
		// The int at 244 is read once, so all seven child windows below receive the same value.
		int pBuf = *(int*)((nint)dialog + 244);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 376), pBuf);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 500), pBuf);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 584), pBuf);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 668), pBuf);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 752), pBuf);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 836), pBuf);
		Module1.GetWindowInt((CWnd*)((nint)dialog + 920), pBuf);
	}

	internal static unsafe void DoDataExchangeControls(NewName* dialog, CDataExchange* pDX)
	{
		// Binds dialog control ID 1136 to the CWnd member at offset 140 during data exchange.
		DDX_Control(pDX, 1136, (CWnd*)((nint)dialog + 140));
	}

	internal static unsafe AFX_MSGMAP* GetSettingsMessageMap(NewName* dialog)
	{
		return Module1.GetSettingsThisMessageMap();
	}

	internal static unsafe void InitializeDialog(NewName* dialog)
	{
		Module1.ShowDialog((CDialog*)dialog);
	}

	internal static unsafe void CloseDialog(plate_export* dialog)
	{
		Module1.UpdateDialogData((CDialog*)dialog);
	}

	internal static unsafe void ExchangeNoData(plate_export* dialog, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* GetPlateExportMap(plate_export* dialog)
	{
		return Module1.GetPlateExportThisMessageMap();
	}

	internal static unsafe int OnCreateDialog(plate_export* dialog)
	{
		Module1.GetDialogResult((CDialog*)dialog);
		Module1.EndUpdate(dialog);
		return 1;
	}

	internal static unsafe void BeginUpdate(plate_export* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
	}

	internal static unsafe void EndUpdate(plate_export* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	/// <summary>
	/// The unit every configuration dialog shows: true for metric.
	/// </summary>
	internal static bool ShowMetric;

	internal static bool _cfgxFileCreated;

	internal static unsafe CfgxFile* _cfgxFileInstance;

	/// <summary>
	/// The bool crosses the native boundary as a single byte (U1); get_show_metric reads back the
	/// field this sets.
	/// </summary>
	internal static void set_show_metric([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OnOff)
	{
		ShowMetric = OnOff;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool get_show_metric()
	{
		return ShowMetric;
	}

	internal static unsafe void DestroySprueWellDialog(SprueWellDg* dialog)
	{
		Module1.UpdateDialogData((CDialog*)dialog);
	}

	internal static unsafe AFX_MSGMAP* GetSprueWellMessageMap(SprueWellDg* dialog)
	{
		return Module1.GetSprueWellThisMessageMap();
	}

	internal static unsafe int OnInitSprueWell(SprueWellDg* dialog)
	{
		Module1.GetDialogResult((CDialog*)dialog);
		Module1.ShowSprueWellValues(dialog);
		return 1;
	}

	/// <summary>
	/// Converts the stored values first, because ConvertSprueWellUnits keys on the dialog's own
	/// unit byte at 120, then flips the shared flag and redisplays. With both metric, the values
	/// are divided by 25.4, the byte becomes 0 and ShowMetric becomes false, so if the two matched
	/// before they still match.
	/// </summary>
	internal static unsafe void ToggleMetricUnits(SprueWellDg* dialog)
	{
		Module1.ConvertSprueWellUnits(dialog);
		byte onOff = (byte)((!Module1.get_show_metric()) ? 1 : 0);
		Module1.set_show_metric(onOff != 0);
		Module1.ShowSprueWellValues(dialog);
	}

	/// <summary>
	/// Lowers the value at 136 to the one at 128 when it is larger, and calls GetWindowItemInt with
	/// 0 only when a change was made. For example, 128 = 10 and 136 = 12 give 136 = 10.
	/// </summary>
	internal static unsafe void ClampFirstMax(SprueWellDg* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		double num;
		double num2 = *(double*)((nint)dialog + 136);
		num = *(double*)((nint)dialog + 128);
		if ((byte)((num2 - num > 0.0) ? 1 : 0) != 0)
		{
			*(double*)((nint)dialog + 136) = *(double*)((nint)dialog + 128);
			Module1.GetWindowItemInt((CWnd*)dialog, 0);
		}
	}

	/// <summary>
	/// Enforces the same order as ClampFirstMax by raising 128 instead: 128 = 8 and 136 = 12 give
	/// 128 = 12.
	/// </summary>
	internal static unsafe void ClampFirstMin(SprueWellDg* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		double num;
		double num2 = *(double*)((nint)dialog + 128);
		num = *(double*)((nint)dialog + 136);
		if ((byte)((num2 - num < 0.0) ? 1 : 0) != 0)
		{
			*(double*)((nint)dialog + 128) = *(double*)((nint)dialog + 136);
			Module1.GetWindowItemInt((CWnd*)dialog, 0);
		}
	}

	/// <summary>
	/// Same rule for the second pair: the value at 152 is lowered to the one at 144 when it exceeds
	/// it.
	/// </summary>
	internal static unsafe void ClampSecondMax(SprueWellDg* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		double num;
		double num2 = *(double*)((nint)dialog + 152);
		num = *(double*)((nint)dialog + 144);
		if ((byte)((num2 - num > 0.0) ? 1 : 0) != 0)
		{
			*(double*)((nint)dialog + 152) = *(double*)((nint)dialog + 144);
			Module1.GetWindowItemInt((CWnd*)dialog, 0);
		}
	}

	/// <summary>
	/// Raises the value at 144 to the one at 152 when it is smaller, so 152 never ends above 144.
	/// </summary>
	internal static unsafe void ClampSecondMin(SprueWellDg* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		double num;
		double num2 = *(double*)((nint)dialog + 144);
		num = *(double*)((nint)dialog + 152);
		if ((byte)((num2 - num < 0.0) ? 1 : 0) != 0)
		{
			*(double*)((nint)dialog + 144) = *(double*)((nint)dialog + 152);
			Module1.GetWindowItemInt((CWnd*)dialog, 0);
		}
	}

	/// <summary>
	/// Converts and redisplays only when the dialog's unit byte differs from ShowMetric; the
	/// conversion flips that byte, so afterwards they match.
	/// </summary>
	internal static unsafe void RefreshMetricState(SprueWellDg* dialog)
	{
		if (*(byte*)((nint)dialog + 120) != (Module1.get_show_metric() ? ((sbyte)1) : ((sbyte)0)))
		{
			Module1.ConvertSprueWellUnits(dialog);
			Module1.ShowSprueWellValues(dialog);
		}
	}

	/// <summary>
	/// Converts the four stored values (the doubles at 128, 136, 144 and 152) to the other unit by
	/// 25.4 and records that unit in the byte at offset 120 (1 for metric).
	/// </summary>
	internal static unsafe void ConvertSprueWellUnits(SprueWellDg* dialog)
	{
		bool metric = *(byte*)((nint)dialog + 120) != 0;
		// With the byte set, 254 becomes 10 (divided by 25.4); with it clear, 10 becomes 254.
		double factor = metric ? (1.0 / 25.4) : 25.4;
		for (int offset = 128; offset <= 152; offset += 8)
		{
			*(double*)((nint)dialog + offset) *= factor;
		}
		*(byte*)((nint)dialog + 120) = (byte)(metric ? 0 : 1);
	}

	/// <summary>
	/// Puts the members back into the dialog's controls.
	/// </summary>
	internal static unsafe void ShowSprueWellValues(SprueWellDg* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	/// <summary>
	/// Resets the six colour combos, which sit 92 bytes apart starting at offset 120, before
	/// RefreshSurfaceProjection runs; always returns 1.
	/// </summary>
	internal static unsafe int OnInitSurfaceProjection(SurfProjDg* dialog)
	{
		Module1.GetDialogResult((CDialog*)dialog);
		Module1.ResetColorCombo((CColorCombo*)((nint)dialog + 120));
		Module1.ResetColorCombo((CColorCombo*)((nint)dialog + 212));
		Module1.ResetColorCombo((CColorCombo*)((nint)dialog + 304));
		Module1.ResetColorCombo((CColorCombo*)((nint)dialog + 396));
		Module1.ResetColorCombo((CColorCombo*)((nint)dialog + 488));
		Module1.ResetColorCombo((CColorCombo*)((nint)dialog + 580));
		Module1.RefreshSurfaceProjection(dialog);
		return 1;
	}

	internal static unsafe int GetComboItemCount(WComboBox* combo)
	{
		// Sends message 327 to the window handle stored at offset 32 and adds 1 to the reply, so a
		// reply of 2 gives 3 and a reply of -1 gives 0.
		return SendMessageW(*(int*)((nint)combo + 32), 327u, 0u, 0) + 1;
	}

	internal static unsafe AFX_MSGMAP* GetWaterlinesMessageMap(Waterlines* dialog)
	{
		return Module1.GetWaterlinesThisMessageMap();
	}

	internal static unsafe void ResetItemList(Waterlines* dialog)
	{
		SendMessageW(*(int*)((nint)dialog + 32), 40u, 0u, 0);
	}

	internal static unsafe void OnSelectionChanged(Waterlines* dialog, tagNMHDR* pNMHDR, int* pResult)
	{
		*(int*)((nint)dialog + 14328) = *(int*)((nint)dialog + 600);
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		Module1.UpdateWaterlineSelection(dialog);
		*pResult = 0;
	}

	internal static unsafe void RefreshWaterlineLists(Waterlines* dialog)
	{
		Module1.RepopulateWaterlineList(dialog);
	}

	/// <summary>
	/// Rebuilds the list whose handle is at offset 332 for the mode held in the int at 596, saving
	/// a per-mode position first and restoring it afterwards.
	/// </summary>
	internal static unsafe void RepopulateWaterlineList(Waterlines* dialog)
	{
		// When the byte at 640 is set, the position is saved into the mode's slot: mode 0 stores
		// the reply to message 327 at 14312, mode 1 stores that reply plus 1 at 14316, mode 3
		// stores the count for the combo at 300 into 14324, and other modes store that count into
		// 14320.
		if (*(byte*)((nint)dialog + 640) != 0)
		{
			switch (*(int*)((nint)dialog + 596))
			{
			case 0:
				*(int*)((nint)dialog + 14312) = SendMessageW(*(int*)((nint)dialog + 332), 327u, 0u, 0);
				break;
			case 1:
				*(int*)((nint)dialog + 14316) = SendMessageW(*(int*)((nint)dialog + 332), 327u, 0u, 0) + 1;
				break;
			case 3:
				*(int*)((nint)dialog + 14324) = Module1.GetComboItemCount((WComboBox*)((nint)dialog + 300));
				break;
			default:
				*(int*)((nint)dialog + 14320) = Module1.GetComboItemCount((WComboBox*)((nint)dialog + 300));
				break;
			}
			Module1.GetWindowItemInt((CWnd*)dialog, 1);
		}
		SendMessageW(*(int*)((nint)dialog + 332), 331u, 0u, 0);
		int num;
		int num2;
		int num3;
		Waterlines* ptr;
		int num4;
		// Each mode sends the address of every entry in its own array with message 323, stepping
		// 368 bytes: mode 0 from 648 (count at 624), mode 1 from 8376 (count at 632), mode 3 from
		// 11320 (count at 636), others from 4328 (count at 628). A count of zero or less adds
		// nothing.
		switch (*(int*)((nint)dialog + 596))
		{
		case 0:
		{
			num = 0;
			if (num < *(int*)((nint)dialog + 624))
			{
				ptr = (Waterlines*)((nint)dialog + 648);
				do
				{
					SendMessageW(*(int*)((nint)dialog + 332), 323u, 0u, (nint)ptr);
					num++;
					ptr = (Waterlines*)((nint)ptr + 368);
				}
				while (num < *(int*)((nint)dialog + 624));
			}
			// Mode 0 saved the raw reply, so 1 is added here; the position is then clamped to
			// 1..10 and sent zero-based with message 334. A saved 4 sends 4, a saved 15 sends 9,
			// and in the other modes a saved 0 sends 0.
			num4 = *(int*)((nint)dialog + 14312) + 1;
			if (num4 > 10)
			{
				num4 = 10;
			}
			else if (num4 < 1)
			{
				num4 = 1;
			}
			SendMessageW(*(int*)((nint)dialog + 332), 334u, (uint)(num4 - 1), 0);
			break;
		}
		case 1:
			num2 = 0;
			if (num2 < *(int*)((nint)dialog + 632))
			{
				ptr = (Waterlines*)((nint)dialog + 8376);
				do
				{
					SendMessageW(*(int*)((nint)dialog + 332), 323u, 0u, (nint)ptr);
					num2++;
					ptr = (Waterlines*)((nint)ptr + 368);
				}
				while (num2 < *(int*)((nint)dialog + 632));
			}
			num4 = *(int*)((nint)dialog + 14316);
			if (num4 > 10)
			{
				num4 = 10;
			}
			else if (num4 < 1)
			{
				num4 = 1;
			}
			SendMessageW(*(int*)((nint)dialog + 332), 334u, (uint)(num4 - 1), 0);
			break;
		case 3:
			num3 = 0;
			if (num3 < *(int*)((nint)dialog + 636))
			{
				ptr = (Waterlines*)((nint)dialog + 11320);
				do
				{
					SendMessageW(*(int*)((nint)dialog + 332), 323u, 0u, (nint)ptr);
					num3++;
					ptr = (Waterlines*)((nint)ptr + 368);
				}
				while (num3 < *(int*)((nint)dialog + 636));
			}
			num4 = *(int*)((nint)dialog + 14324);
			if (num4 > 10)
			{
				num4 = 10;
			}
			else if (num4 < 1)
			{
				num4 = 1;
			}
			SendMessageW(*(int*)((nint)dialog + 332), 334u, (uint)(num4 - 1), 0);
			break;
		default:
			num = 0;
			if (num < *(int*)((nint)dialog + 628))
			{
				ptr = (Waterlines*)((nint)dialog + 4328);
				do
				{
					SendMessageW(*(int*)((nint)dialog + 332), 323u, 0u, (nint)ptr);
					num++;
					ptr = (Waterlines*)((nint)ptr + 368);
				}
				while (num < *(int*)((nint)dialog + 628));
			}
			num4 = *(int*)((nint)dialog + 14320);
			if (num4 > 10)
			{
				num4 = 10;
			}
			else if (num4 < 1)
			{
				num4 = 1;
			}
			SendMessageW(*(int*)((nint)dialog + 332), 334u, (uint)(num4 - 1), 0);
			break;
		}
	}

	/// <summary>
	/// The byte at 605 sets the direction of a swap between the values at 392 and 400 and their
	/// alternates. Set: the values are kept at 14280 and 14296 and replaced by those at 14288 and
	/// 14304; clear: the reverse. For example, 392 = 10 and 14288 = 254 with the byte set end as
	/// 14280 = 10 and 392 = 254.
	/// </summary>
	internal static unsafe void SwapUnitValuesA(Waterlines* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(byte*)((nint)dialog + 605) != 0)
		{
			*(double*)((nint)dialog + 14280) = *(double*)((nint)dialog + 392);
			*(double*)((nint)dialog + 392) = *(double*)((nint)dialog + 14288);
			*(double*)((nint)dialog + 14296) = *(double*)((nint)dialog + 400);
			*(double*)((nint)dialog + 400) = *(double*)((nint)dialog + 14304);
		}
		else
		{
			*(double*)((nint)dialog + 14288) = *(double*)((nint)dialog + 392);
			*(double*)((nint)dialog + 392) = *(double*)((nint)dialog + 14280);
			*(double*)((nint)dialog + 14304) = *(double*)((nint)dialog + 400);
			*(double*)((nint)dialog + 400) = *(double*)((nint)dialog + 14296);
		}
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	/// <summary>
	/// Same swap for the single value at 384, keyed on the byte at 604, between the slots at 14264
	/// and 14272.
	/// </summary>
	internal static unsafe void SwapUnitValuesB(Waterlines* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		if (*(byte*)((nint)dialog + 604) != 0)
		{
			*(double*)((nint)dialog + 14264) = *(double*)((nint)dialog + 384);
			*(double*)((nint)dialog + 384) = *(double*)((nint)dialog + 14272);
		}
		else
		{
			*(double*)((nint)dialog + 14272) = *(double*)((nint)dialog + 384);
			*(double*)((nint)dialog + 384) = *(double*)((nint)dialog + 14264);
		}
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	/// <summary>
	/// Brings both unit bytes into line with ShowMetric. For each byte that differs, the swap runs
	/// the opposite way to SwapUnitValuesA or SwapUnitValuesB for that byte's state, and the byte
	/// is then flipped. A byte that already matches leaves its values untouched.
	/// </summary>
	internal static unsafe void ConvertUnitsOnMetricChange(Waterlines* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		byte b = *(byte*)((nint)dialog + 605);
		if ((Module1.get_show_metric() ? ((sbyte)1) : ((sbyte)0)) != b)
		{
			if (b != 0)
			{
				*(double*)((nint)dialog + 14288) = *(double*)((nint)dialog + 392);
				*(double*)((nint)dialog + 392) = *(double*)((nint)dialog + 14280);
				*(double*)((nint)dialog + 14304) = *(double*)((nint)dialog + 400);
				*(double*)((nint)dialog + 400) = *(double*)((nint)dialog + 14296);
			}
			else
			{
				*(double*)((nint)dialog + 14280) = *(double*)((nint)dialog + 392);
				*(double*)((nint)dialog + 392) = *(double*)((nint)dialog + 14288);
				*(double*)((nint)dialog + 14296) = *(double*)((nint)dialog + 400);
				*(double*)((nint)dialog + 400) = *(double*)((nint)dialog + 14304);
			}
			int x = ((b != 0) ? ((sbyte)0) : ((sbyte)1));
			*(sbyte*)((nint)dialog + 605) = (sbyte)x;
		}
		byte b2 = *(byte*)((nint)dialog + 604);
		if ((Module1.get_show_metric() ? ((sbyte)1) : ((sbyte)0)) != b2)
		{
			if (b2 != 0)
			{
				*(double*)((nint)dialog + 14272) = *(double*)((nint)dialog + 384);
				*(double*)((nint)dialog + 384) = *(double*)((nint)dialog + 14264);
			}
			else
			{
				*(double*)((nint)dialog + 14264) = *(double*)((nint)dialog + 384);
				*(double*)((nint)dialog + 384) = *(double*)((nint)dialog + 14272);
			}
			int x2 = ((b2 != 0) ? 0 : 1);
			*(sbyte*)((nint)dialog + 604) = (sbyte)x2;
		}
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	/// <summary>
	/// Sets the value at 400 to the smaller of it and the one at 392: 392 = 3 and 400 = 5 give 400
	/// = 3. If either value is NaN the comparison fails and 400 keeps its value.
	/// </summary>
	internal static unsafe void KeepSmallerValue(Waterlines* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		double* ptr = (double*)((nint)dialog + 392);
		Waterlines* ptr2 = (Waterlines*)((nint)dialog + 400);
		double* pIn = (double*)ptr2;
		double* pIn2;
		if (*ptr < *pIn)
		{
			pIn2 = ptr;
		}
		else
		{
			pIn2 = pIn;
		}
		*(double*)ptr2 = *pIn2;
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	internal static unsafe void KeepSmallerValueCopy(Waterlines* dialog)
	{
		Module1.GetWindowItemInt((CWnd*)dialog, 1);
		double* ptr = (double*)((nint)dialog + 392);
		Waterlines* ptr2 = (Waterlines*)((nint)dialog + 400);
		double* pIn = (double*)ptr2;
		double* pIn2;
		if (*ptr < *pIn)
		{
			pIn2 = ptr;
		}
		else
		{
			pIn2 = pIn;
		}
		*(double*)ptr2 = *pIn2;
		Module1.GetWindowItemInt((CWnd*)dialog, 0);
	}

	internal static unsafe AFX_MSGMAP* GetCfgAppMessageMap(CfgApp* app)
	{
		return Module1.GetCfgAppThisMessageMap();
	}

	internal static unsafe void ExitCfgApp(CfgApp* app)
	{
		Module1.ResetApp((CWinApp*)app);
	}

	/// <summary>
	/// Allocates one byte on the first call and caches the pointer; every later call returns that
	/// same pointer without allocating.
	/// </summary>
	internal static unsafe CfgxFile* GetCfgxFileSingleton()
	{
		if (!Module1._cfgxFileCreated)
		{
			CfgxFile* allocated = (CfgxFile*)Module1.AllocateMemory(1u);
			bool flag = false;
			CfgxFile* instance;
			try
			{
				instance = allocated;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					delete((void*)allocated);
				}
			}
			Module1._cfgxFileInstance = instance;
			Module1._cfgxFileCreated = true;
		}
		return Module1._cfgxFileInstance;
	}

	internal static unsafe void LoadCfgxFile(CfgxFile* file, ATL.NativeString* cfgFile)
	{
		// The native string's text becomes the base path and ".cfgx" is appended, so "plate" gives
		// "plate.cfgx" and a null buffer gives just ".cfgx". The results land in ManagedData's
		// statics, not in the file object.
		char* buffer = Module1.GetBufferSource((ATL.NativeString*)cfgFile);
		string basePath = (buffer == null) ? null : new string(buffer);
		string path = basePath + ".cfgx";
		PlateExportConfigFileIO.LoadCfgx(path, out Module1.GetCommonOptions((PlateExportSettings*)file), out Module1.GetExportFields((PlateExportSettings*)file));
	}

	internal static unsafe void SaveCfgxFile(CfgxFile* file, ATL.NativeString* manCfgPath)
	{
		// Builds the path the same way as LoadCfgxFile and writes ManagedData's options and field
		// list, so a load and a save use the same statics.
		char* buffer = Module1.GetBufferSource((ATL.NativeString*)manCfgPath);
		string basePath = (buffer == null) ? null : new string(buffer);
		string path = basePath + ".cfgx";
		ref BindingList<CyreDex.PlateExportField> obj = ref Module1.GetExportFields((PlateExportSettings*)file);
		PlateExportConfigFileIO.WriteCfgx(path, Module1.GetCommonOptions((PlateExportSettings*)file), obj);
	}

	/// <summary>
	/// Ignores settings and returns a reference to ManagedData.comOpts, so writing through it
	/// changes the one shared copy for every caller.
	/// </summary>
	internal static unsafe ref PlateExportCommonOptions GetCommonOptions(PlateExportSettings* settings)
	{
		ref PlateExportCommonOptions result = ref ManagedData.comOpts;
		return ref result;
	}

	internal static unsafe ref BindingList<CyreDex.PlateExportField> GetExportFields(PlateExportSettings* settings)
	{
		ref BindingList<CyreDex.PlateExportField> result = ref ManagedData.fields;
		return ref result;
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason is uint.MaxValue or __native_vcclrit_reason is
	/// not; otherwise true only if the dllmain reason is neither 0 nor 1. Reasons 1 and
	/// uint.MaxValue give false; 3 and uint.MaxValue give true.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsRuntimeUnloading()
	{
		int num;
		if (Module1.__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			bool flag = true;
			num = (flag ? 1 : 0);
		}
		if ((byte)num == 0)
		{
			return true;
		}
		int num2;
		if (Module1.__native_vcclrit_reason == uint.MaxValue)
		{
			num2 = 0;
		}
		else
		{
			bool flag = true;
			num2 = (flag ? 1 : 0);
		}
		if ((byte)num2 != 0)
		{
			return true;
		}
		int num4;
		if ((byte)((Module1.__native_dllmain_reason == 1u) ? 1 : 0) == 0 && (byte)((Module1.__native_dllmain_reason == 0u) ? 1 : 0) == 0)
		{
			num4 = 1;
		}
		else
		{
			num4 = 0;
		}
		return (byte)num4 != 0;
	}

	internal static unsafe int KeepRuntimeAlive(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when the appdomain is shutting down and _domainExitGuard is clear; otherwise true only
	/// if process exit is pending, _processExitGuard is clear and __native_startup_state still has
	/// its default value.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ShouldRunExitCallbacks()
	{
		int num;
		bool num4;
		if (!_is_appdomain_shutting_down() || Module1._domainExitGuard)
		{
			num = 0;
		}
		else
		{
			bool flag = true;
			num = (flag ? 1 : 0);
		}
		if ((byte)num == 0)
		{
			if (_is_processexit_pending() && !Module1._processExitGuard)
			{
				num4 = Module1.__native_startup_state == default(__enative_startup_state);
			}
			else
			{
				num4 = false;
			}
		}
		else
		{
			num4 = true;
		}
		return (byte)(num4 ? 1 : 0) != 0;
	}

	/// <summary>
	/// Zeroing _counter makes OnDomainUnload skip its callbacks until the counter is set again.
	/// </summary>
	internal static void ClearExitRequested()
	{
		Module1._counter = 0;
	}

	internal static void ClearExitGuard()
	{
		Module1._exitFlagA = 0;
	}

	internal static void ClearStartupFlag()
	{
		Module1._exitFlagB = false;
	}

	/// <summary>
	/// Each of these four resets clears one progress state, and the letter in the name differs from
	/// the field: A clears _stateC, B _stateB, C _stateD and D _stateA.
	/// </summary>
	internal static void ResetProgressStateA()
	{
		Module1._stateC = default(d.Progress.State);
	}

	internal static void ResetProgressStateB()
	{
		Module1._stateB = default(d.Progress.State);
	}

	internal static void ResetProgressStateC()
	{
		Module1._stateD = default(d.Progress.State);
	}

	internal static void ResetProgressStateD()
	{
		Module1._stateA = default(d.Progress.State);
	}

	/// <summary>
	/// StartNativeModule's catch blocks log whatever text is in the handle slot, so the text set
	/// last before a failure is the one that gets logged.
	/// </summary>
	internal static unsafe void OnModuleLoadFailedInit(NativeLayouts.LanguageSupport* support)
	{
		Module1.SetGcHandleTarget((GcHandleSlot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(NativeLayouts.LanguageSupport* support)
	{
		Module1.SetGcHandleTarget((GcHandleSlot*)support, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterHandler(new EventHandler(Module1.OnDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	internal static unsafe int OnProcessExit(void* cookie)
	{
		// Runs the exit callbacks before clearing _domainExitGuard. _cexit runs only while
		// _cexitRequired is set; clearing it afterwards makes a second call skip that step. Always
		// returns 0.
		_exit_callback();
		Module1._domainExitGuard = false;
		if (Module1._cexitRequired)
		{
			_cexit();
			Module1.__native_startup_state = default(__enative_startup_state);
			Module1._cexitRequired = false;
		}
		Module1._processExitGuard = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Acts only when _counter is nonzero, and Interlocked.Exchange lets just the first caller
		// through while _exitFlagA stays 1. The termination hook runs only for the decrement that
		// reaches zero: with a count of 2, the first unload leaves 1 and skips it.
		if (Module1._counter != 0 && Interlocked.Exchange(ref Module1._exitFlagA, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref Module1._moduleInitCount) == 0;
			_app_exit_callback();
			if ((byte)(flag ? 1 : 0) != 0)
			{
				_vcclrit_unmodified_program_termination_hook();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void HandleUnloadFailure(NativeLayouts.LanguageSupport* support, Exception innerException)
	{
		try
		{
			// Undoes the increment made in StartNativeModule and runs the exit callbacks. An
			// exception from them goes to ChainException with the original one, or null for a
			// throw that is not an Exception.
			bool flag = (byte)((Interlocked.Decrement(ref Module1._moduleInitCount) == 0) ? 1 : 0) != 0;
			Module1.RunAppExitCallback();
			if (flag)
			{
				_vcclrit_unmodified_program_termination_hook();
			}
		}
		catch (Exception ex)
		{
			Module1.ChainException(innerException, ex);
		}
		catch
		{
			Module1.ChainException(innerException, null);
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void StartNativeModule(NativeLayouts.LanguageSupport* support)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			Module1.SetGcHandleTarget((GcHandleSlot*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment sits in the finally of an empty try inside a constrained region, so it
			// and the flag are set together without interruption; the catch blocks undo the count
			// only when the flag is set.
			try
			{
			}
			finally
			{
				flag = true;
				Interlocked.Increment(ref Module1._moduleInitCount);
			}
			Module1.InitializeModule(support);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				Module1.HandleUnloadFailure(support, ex);
			}
			// Logs the text currently held in the handle slot.
			Module1.LogException(Module1.GetGcHandleTarget((GcHandleSlot*)support), ex);
		}
		catch
		{
			if (flag)
			{
				Module1.HandleUnloadFailure(support, null);
			}
			Module1.LogException(Module1.GetGcHandleTarget((GcHandleSlot*)support), null);
		}
	}

	internal static unsafe NativeLayouts.LanguageSupport* CreateGcHandleHolder(NativeLayouts.LanguageSupport* support)
	{
		Module1.AllocGcHandle((GcHandleSlot*)support);
		return support;
	}

	internal static unsafe void FreeGcHandleHolder(NativeLayouts.LanguageSupport* support)
	{
		Module1.FreeGcHandle((GcHandleSlot*)support);
	}

	[DebuggerStepThrough]
	internal static unsafe GcHandleSlot* AllocGcHandle(GcHandleSlot* slot)
	{
		object target = null;
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(target));
		*(int*)slot = value.ToInt32();
		return slot;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(GcHandleSlot* slot)
	{
		nint value = (nint)new IntPtr(*(int*)slot);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Free();
		*(int*)slot = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe GcHandleSlot* SetGcHandleTarget(GcHandleSlot* slot, string text)
	{
		nint value = (nint)new IntPtr(*(int*)slot);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = text;
		return slot;
	}

	internal static unsafe string GetGcHandleTarget(GcHandleSlot* slot)
	{
		nint value = (nint)new IntPtr(*(int*)slot);
		GCHandle gCHandle = (GCHandle)value;
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType GetStoredValueType()
	{
		if (Module1._cookieBuffer != null)
		{
			nint value = (nint)new IntPtr(Module1._cookieBuffer);
			return GCHandle.FromIntPtr(value);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsSyncInitialized()
	{
		int num;
		if (Module1.GetSyncObject() == null)
		{
			num = 0;
		}
		else
		{
			bool flag = true;
			num = (flag ? 1 : 0);
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// The first call creates the lock object and sets the count to 0. Every call then adds 1.
	/// ReleaseSyncCount removes one and destroys the object at zero, so two calls followed by two
	/// releases destroy it on the second release.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void InitializeSyncObject()
	{
		if (!Module1.IsSyncInitialized())
		{
			object obj = new object();
			Module1._cookieBuffer = null;
			Module1.StoreSyncObject(obj);
			Module1._cookieFlag = 0;
		}
		Module1._cookieFlag++;
	}

	[DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnterSyncLock()
	{
		bool result = false;
		if (Module1.IsSyncInitialized())
		{
			Monitor.Enter(Module1.GetSyncObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ExitSyncLock()
	{
		bool result = false;
		if (Module1.IsSyncInitialized())
		{
			Monitor.Exit(Module1.GetSyncObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool EnsureSyncObject()
	{
		Module1.InitializeSyncObject();
		return Module1.IsSyncInitialized();
	}

	[DebuggerStepThrough]
	internal static void ReleaseSyncCount()
	{
		Module1._cookieFlag--;
		if (Module1._cookieFlag == 0)
		{
			Module1.DestroySyncObject();
		}
	}

	/// <summary>
	/// When the sync object is ready, a 128-byte block is allocated, and its encoded address
	/// becomes both the start and the end of the list, so the list starts empty. The size is set to
	/// 32. Returns 0 otherwise.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (Module1.EnsureSyncObject() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			delegate*<void>* ptr = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			Module1._onExitEnd = (Module1._onExitBegin = ptr);
			Module1._exitListSize = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (Module1.EnsureSyncObject() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			delegate*<void>* ptr = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			Module1.__onexitbegin_app_domain = ptr;
			Module1.__onexitend_app_domain = ptr;
			Module1.__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(d.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		// Uses the pointer's numeric value as a metadata method token, resolves it in this module
		// and returns that method's native entry point.
		RuntimeMethodHandle methodHandle = Module1.GetThisModuleHandle().ResolveMethodHandle((int)(nint)(void*)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
