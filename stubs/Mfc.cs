// Stand-in for MFC and the Win32 window calls the module's dialog handlers make. The module's
// native dialogs were built on MFC, which, with Win32 itself, is not on this machine; only the
// work the module's own code relies on is done here: a window's combo-box items and selection,
// a failed range check, bitmap and variant slots that hold what was put in them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>A window: its handle is the int at offset 32.</summary>
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CWnd { }
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal struct CDialog { }
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CComboBox { }
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CListBox { }
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CDatatbl5 { }
[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct CPVPicture { }
/// <summary>A GDI object: its handle is the int at offset 4.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CGdiObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CBitmap { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CObject { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRuntimeClass { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AFX_MSGMAP { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CWinApp { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct tagNMHDR { }
/// <summary>A variant: its type is the short at offset 0, and the stand-in keeps a text handle at 8.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct COleVariant { }
/// <summary>A dispatch driver: the COM interface it drives is the int at offset 0.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct COleDispatchDriver { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTCell { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTCellSet { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTColumnSet { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTCurCell { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTHeadings { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTRow { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVDTRowSet { }

/// <summary>
/// One data exchange: SaveAndValidate is set when the controls are read into the members.
/// </summary>
internal struct CDataExchange
{
	public int SaveAndValidate;
}

internal partial class Module1
{
	/// <summary>A stand-in window: the items and selection of a combo box.</summary>
	internal class StandInWindow
	{
		public List<string> Items = new List<string>();
		public int Selection = -1;
	}

	/// <summary>Every window the module has sent a combo-box message to, by handle.</summary>
	internal static readonly Dictionary<int, StandInWindow> Windows = new Dictionary<int, StandInWindow>();

	internal static unsafe int SendMessageW(void* hWnd, uint msg, uint wParam, void* lParam)
	{
		return SendMessageW((int)(nint)hWnd, msg, wParam, (nint)lParam);
	}

	/// <summary>
	/// Answers the combo-box messages the module sends (323 add a string, 327 current selection,
	/// 331 empty the list, 334 select) from the window's items, and 0 to any other message.
	/// </summary>
	internal static unsafe int SendMessageW(int hWnd, uint msg, uint wParam, nint lParam)
	{
		StandInWindow window;
		if (!Windows.TryGetValue(hWnd, out window))
			Windows[hWnd] = window = new StandInWindow();
		switch (msg)
		{
			case 323:
				window.Items.Add(lParam == 0 ? "" : new string((char*)lParam));
				return window.Items.Count - 1;
			case 327:
				return window.Selection;
			case 331:
				window.Items.Clear();
				window.Selection = -1;
				return 0;
			case 334:
				window.Selection = wParam < (uint)window.Items.Count ? (int)wParam : -1;
				return window.Selection;
			default:
				return 0;
		}
	}

	// Data exchange: there are no controls, so the members keep their values.
	internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) { }
	internal static unsafe void DDX_Radio(CDataExchange* pDX, int nIDC, int* value) { }
	internal static unsafe void DDX_Check(CDataExchange* pDX, int nIDC, int* value) { }
	internal static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, double* value) { }

	/// <summary>
	/// While the controls are read, a value out of range fails the exchange, as MFC does.
	/// </summary>
	internal static unsafe void DDV_MinMaxDouble(CDataExchange* pDX, double* value, double minVal, double maxVal)
	{
		if (pDX->SaveAndValidate != 0 && (*value < minVal || *value > maxVal))
			throw new OperationCanceledException("Enter a number between " + minVal + " and " + maxVal + ".");
	}

	/// <summary>UpdateData: reading or filling controls, of which there are none here.</summary>
	internal static unsafe int GetWindowItemInt(CWnd* window, int saveAndValidate) { return 1; }
	internal static unsafe int GetWindowInt(CWnd* window, int value) { return 0; }
	internal static unsafe void ShowWindowItem(CWnd* window) { }
	internal static unsafe int GetDialogResult(CDialog* dialog) { return 1; }
	internal static unsafe void UpdateDialogData(CDialog* dialog) { }
	internal static unsafe void ShowDialog(CDialog* dialog) { }
	internal static unsafe void ResetApp(CWinApp* app) { }
	internal static unsafe void ResetComboBox(CComboBox* comboBox) { }
	internal static unsafe CRuntimeClass* GetRuntimeClass() { return null; }
	internal static unsafe void* AfxFindResourceHandle(ushort id, void* type) { return null; }

	/// <summary>The stand-in's bitmap handle is the resource id it was loaded from.</summary>
	internal static unsafe void* LoadBitmapW(void* instance, ushort id) { return (void*)id; }

	internal static unsafe int SelectGdiObject(CGdiObject* gdiObject, void* handle)
	{
		*(int*)((nint)gdiObject + 4) = (int)(nint)handle;
		return 1;
	}

	internal static unsafe void DeleteGdiObject(CGdiObject* gdiObject)
	{
		*(int*)((nint)gdiObject + 4) = 0;
	}

	internal static void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}

	internal static void AfxThrowOleException(int hr)
	{
		throw new COMException(null, hr);
	}

	internal static unsafe void AssignDispatchDriver(COleDispatchDriver* target, COleDispatchDriver* source)
	{
		*target = *source;
	}

	internal static unsafe void DetachDispatchDriver(COleDispatchDriver* driver)
	{
		*driver = default(COleDispatchDriver);
	}

	internal static unsafe void SetVariantCopy(COleVariant* target, COleVariant* source)
	{
		*target = *source;
	}

	/// <summary>A text variant (type 8) holding a stand-in string handle at offset 8.</summary>
	internal static unsafe void SetVariantText(COleVariant* variant, char* text)
	{
		*(short*)variant = 8;
		SetStringText((ATL.NativeString*)((nint)variant + 8), text == null ? null : new string(text));
	}

	internal static unsafe int VariantClear(tagVARIANT* variant)
	{
		*variant = default(tagVARIANT);
		return 0;
	}
}
