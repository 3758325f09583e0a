using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace msclr.interop
{
	/// <summary>
	/// Base for the two native-resource holders below. It adds only the static flag and no
	/// behavior, so each subclass's cleanup comes entirely from its own Dispose methods.
	/// </summary>
	internal class context_node_base
	{
		/// <summary>
		/// The flag is static and not readonly, so NativeBuffer and HGlobalString share one value,
		/// and any code with access can change it for both at once.
		/// </summary>
		public static bool _Needs_Context = true;
	}
	internal partial class marshal_context : IDisposable
	{
		/// <summary>
		/// Passes the caller's string pointer and this context's clean-up list to the nested
		/// marshaler. Any IDisposable it adds to that list is released when this context is
		/// disposed, so memory held that way stays valid only until Dispose. RegisterCode and
		/// CalcEvaluate therefore call it inside a using block.
		/// </summary>
		public unsafe char* ConvertToNative(string* _from)
		{
			char* result = marshal_context.StringMarshaler.marshal_as(_from, _clean_up_list);
			return result;
		}
		/// <summary>
		/// Holds the objects whose lifetime is tied to this context. readonly fixes the list
		/// instance, not its contents. ReleaseAll visits the items in insertion order.
		/// </summary>
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
		/// <summary>
		/// Walks the list front to back and disposes each entry that implements IDisposable.
		/// Entries of any other type are skipped, and an empty list does nothing. If one Dispose
		/// throws, the loop stops there and later entries are not reached.
		/// </summary>
		private void ReleaseAll()
		{
			IDisposable disposable;
			object item = null;
			// GetEnumerator returns a struct enumerator, so the walk allocates nothing on the
			// heap. Adding or removing list items while the loop runs makes MoveNext throw
			// InvalidOperationException.
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				item = enumerator.Current;
				// The as cast gives null instead of throwing for a non-disposable item, which lets
				// disposable and plain objects share one list.
				disposable = item as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		/// <summary>
		/// Only the explicit path (disposing true) releases the list. With false nothing runs,
		/// because the list's items are managed objects that must not be touched from a finalizer
		/// path.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseAll();
			}
		}
		/// <summary>
		/// Calling this twice runs ReleaseAll twice over the same list, so the items in it must
		/// tolerate repeated Dispose calls.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		public partial class StringMarshaler
		{
		};
	};
	internal class NativeBuffer : context_node_base, IDisposable
	{
		/// <summary>
		/// Unmanaged block held by this object. Null means there is nothing to hand off on
		/// disposal.
		/// </summary>
		private unsafe sbyte* _ptr;
		private void DisposeManaged()
		{
			FreeBuffer();
		}
		/// <summary>
		/// The null check makes disposal a no-op when _ptr still holds its default null. Otherwise
		/// the pointer goes to Module1.abh unchanged.
		/// </summary>
		private unsafe void FreeBuffer()
		{
			if (_ptr != null)
			{
				Module1.abh(_ptr);
			}
		}
		/// <summary>
		/// Both branches end in FreeBuffer. The block is unmanaged memory, so it is released on the
		/// finalizer-style path as well as on an explicit Dispose, unlike marshal_context, which
		/// skips its managed list when disposing is false.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				FreeBuffer();
			}
		}
		/// <summary>
		/// Goes through the virtual overload, so a subclass overriding Dispose(bool) takes part in
		/// the explicit-release path.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	};
	internal class HGlobalString : context_node_base, IDisposable
	{
		/// <summary>
		/// Address of the unmanaged UTF-16 copy. It is IntPtr.Zero when nothing was allocated.
		/// </summary>
		private IntPtr _ip;
		/// <summary>
		/// Marshal.StringToHGlobalUni copies the string into unmanaged memory with a trailing null
		/// character. The address is kept in _ip and also written through _to_object as a char
		/// pointer. For "AB" the block holds three UTF-16 units, six bytes. A null string yields
		/// IntPtr.Zero, so the caller receives a null pointer. _to_object must point at writable
		/// storage.
		/// </summary>
		public unsafe HGlobalString(char** _to_object, string _from_object)
		{
			IntPtr allocated = Marshal.StringToHGlobalUni(_from_object);
			_ip = allocated;
			*_to_object = (char*)_ip.ToPointer();
		}
		private void DisposeManaged()
		{
			FreeString();
		}
		private void FreeString()
		{
			// The zero check lets an instance built from a null string dispose without calling
			// Marshal.FreeHGlobal.
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
		}
		/// <summary>
		/// As in NativeBuffer, the unmanaged string is freed on both paths because it is not a
		/// managed object.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				FreeString();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	};
}
/// <summary>
/// Managed face for a native presenter. It keeps the pointer handed to the constructor and passes
/// it as the first argument of each Module1 call. The class never frees or replaces the pointer, so
/// the native object must outlive this wrapper, and a null pointer is passed on unchecked.
/// </summary>
public class BomConfigPresenter : CyreDex.BomConfigPresenterBase
{
	private unsafe BomConfigPresenterBase* mXmdPresenter;
	public unsafe BomConfigPresenter(BomConfigPresenterBase* presenter)
	{
		mXmdPresenter = presenter;
	}
	/// <summary>
	/// Nothing is cached. Each call reaches Module1 again, and the caller receives whatever array
	/// that call returns.
	/// </summary>
	public unsafe CyreDex.FieldRow[] GetRows()
	{
		return Module1.BomGetRows(mXmdPresenter);
	}
	public unsafe string[] GetFieldTypes()
	{
		return Module1.BomGetFieldTypes(mXmdPresenter);
	}
	public unsafe string[] GetJustifyTypes()
	{
		return Module1.BomGetJustifyTypes(mXmdPresenter);
	}
	/// <summary>
	/// The attribute marshals the result as one byte, 0 or 1, matching a native one-byte bool
	/// rather than the four-byte Win32 BOOL that is the default for bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool OnOk(CyreDex.FieldRow[] rows)
	{
		return Module1.BomOnOk(mXmdPresenter, rows);
	}
};
namespace ATL
{
	/// <summary>
	/// Size 8 with one Int64 field, so _data spans the whole slot. CopyFrom and Release pass their
	/// raw pointers to Module1 unchanged and add no null or aliasing checks of their own.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ComObjectSlot
	{
		private Int64 _data;
		[SpecialName]
		public static unsafe void CopyFrom(ComObjectSlot* target, ComObjectSlot* source)
		{
			Module1.abf(target, source);
		}
		[SpecialName]
		public static unsafe void Release(ComObjectSlot* target)
		{
			Module1.abj(target);
		}
	};
}
/// <summary>
/// Size 24 but only an 8-byte field, so 16 bytes have no name here and can be reached only through
/// pointers. CopyFrom takes the target first and the source second, as in every such pair in this
/// file.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 24), MiscellaneousBits(65)]
internal struct FieldRow
{
	private Int64 _data;
	[SpecialName]
	public static unsafe void CopyFrom(FieldRow* target, FieldRow* source)
	{
		Module1.iw(target, source);
	}
	[SpecialName]
	public static unsafe void Release(FieldRow* target)
	{
		Module1.ja(target);
	}
};
namespace std
{
	/// <summary>
	/// With no StructLayout size and no fields, this struct has the minimum one-byte size of an
	/// empty struct. It is used only as a pointer type in CopyFrom, never by value here.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRecordA
	{
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordA* target, NativeRecordA* source)
		{
			Module1.jq(target, source);
		}
	};
}
namespace std
{
	/// <summary>
	/// Same pointer-only shape as NativeRecordA; only the Module1 function CopyFrom calls differs.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRecordB
	{
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordB* target, NativeRecordB* source)
		{
			Module1.qa(target, source);
		}
	};
}
namespace std
{
	/// <summary>
	/// Same pointer-only shape as NativeRecordA.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRecordC
	{
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordC* target, NativeRecordC* source)
		{
			Module1.qj(target, source);
		}
	};
}
namespace std
{
	/// <summary>
	/// Same pointer-only shape as NativeRecordA.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRecordD
	{
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordD* target, NativeRecordD* source)
		{
			Module1.qr(target, source);
		}
	};
}
/// <summary>
/// Same forwarding pattern as BomConfigPresenter. Here the native pointer field is public, so any
/// caller can reassign it, and later calls use the new value.
/// </summary>
public class InterfCheckPresenterClr : CyreDex.InterfCheckPresenterInterface
{
	public unsafe InterfCheckPresenterBase* nativePresenter;
	/// <summary>
	/// Static, so one reference is shared by all instances. It starts null and has no locking
	/// around reads or writes.
	/// </summary>
	public static CyreDex.InterfCheckingDg gInterfChkDg = null;
	public unsafe InterfCheckPresenterClr(InterfCheckPresenterBase* native)
	{
		nativePresenter = native;
	}
	/// <summary>
	/// com and rows are passed by ref, so Module1 can overwrite the struct and replace the array.
	/// After the call, the caller's variables hold whatever the native side left in them.
	/// </summary>
	public unsafe void OnClickSave(ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows)
	{
		Module1.InterfCheckOnClickSave(nativePresenter, ref com, ref rows);
	}
	public unsafe void OnClickSaveAs(ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows)
	{
		Module1.InterfCheckOnClickSaveAs(nativePresenter, ref com, ref rows);
	}
	public unsafe void OnClickOpen(ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows)
	{
		Module1.InterfCheckOnClickOpen(nativePresenter, ref com, ref rows);
	}
	/// <summary>
	/// Same one-byte bool marshaling as BomConfigPresenter.OnOk.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool OnCheck(ref CyreDex.ComParams com, ref CyreDex.CheckSpec[] rows)
	{
		return Module1.InterfCheckOnCheck(nativePresenter, ref com, ref rows);
	}
	public unsafe void OnClose()
	{
		Module1.InterfCheckOnClose(nativePresenter);
	}
};
/// <summary>
/// Another forwarding wrapper around a public native pointer. OnRecheck is its only member that
/// returns data.
/// </summary>
public class InterfReportPresenterClr : CyreDex.InterfReportPresenterBase
{
	public unsafe InterfReportPresenterBase* nativePresenter;
	public unsafe InterfReportPresenterClr(InterfReportPresenterBase* native)
	{
		nativePresenter = native;
	}
	/// <summary>
	/// newRow is forwarded as given with no range check, so a value such as -1 reaches native code
	/// unchanged.
	/// </summary>
	public unsafe void OnRowChanged(int newRow)
	{
		Module1.InterfReportOnRowChanged(nativePresenter, newRow);
	}
	public unsafe void OnBackup()
	{
		Module1.InterfReportOnBackup(nativePresenter);
	}
	public unsafe void On3dRadio()
	{
		Module1.InterfReportOn3dRadio(nativePresenter);
	}
	public unsafe void On2dRadio()
	{
		Module1.InterfReportOn2dRadio(nativePresenter);
	}
	public unsafe CyreDex.InterfReportRow[] OnRecheck()
	{
		return Module1.InterfReportOnRecheck(nativePresenter);
	}
	public unsafe void OnClose()
	{
		Module1.InterfReportOnClose(nativePresenter);
	}
};
/// <summary>
/// Keeps a native handler pointer next to the LicenseData handed to the base constructor. The
/// handler is not owned here and must outlive this object.
/// </summary>
public class LicenseDataPresenter : CyreDex.Licensing.LicenseDataPresenterBase
{
	public unsafe LicenseDgEventHandlerBase* mHandler;
	/// <summary>
	/// ld must hold a boxed CyreDex.Licensing.LicenseData. Unboxing throws InvalidCastException
	/// for any other boxed type and NullReferenceException for null.
	/// </summary>
	public unsafe LicenseDataPresenter(ValueType ld, LicenseDgEventHandlerBase* handler) : base((CyreDex.Licensing.LicenseData)ld)
	{
		mHandler = handler;
	}
	/// <summary>
	/// licenseCode becomes a native string inside a marshal_context, and Module1 is called with it.
	/// The returned LicenseData is computed before the using block ends, so the context's clean-up
	/// runs only after the result exists. The native side must not keep the char pointer after
	/// returning.
	/// </summary>
	public override unsafe CyreDex.Licensing.LicenseData RegisterCode(string licenseCode)
	{
		using (msclr.interop.marshal_context context = new msclr.interop.marshal_context())
		{
			// &licenseCode takes the address of this method's parameter, so that pointer is valid
			// only during this call.
			return Module1.LicenseRegisterCode(mHandler, context.ConvertToNative(&licenseCode));
		}
	}
	/// <summary>
	/// Returns Module1's int unchanged; its values are not mapped or checked here.
	/// </summary>
	public override unsafe int LicenseReleased()
	{
		return Module1.LicenseReleased(mHandler);
	}
};
/// <summary>
/// Same wrapper shape as BomConfigPresenter. The methods taking MpDgData by ref let native code
/// both read and update the caller's struct in one call.
/// </summary>
public class MpDgPresenter : CyreDex.MpDgPresenter
{
	private unsafe MpDgPresenterBase* mXmdPresenter;
	public unsafe MpDgPresenter(MpDgPresenterBase* presenter)
	{
		mXmdPresenter = presenter;
	}
	/// <summary>
	/// Unlike BomConfigPresenter.OnOk, this returns an int and passes it back untouched.
	/// </summary>
	public unsafe int OnOk()
	{
		return Module1.MpDgOnOk(mXmdPresenter);
	}
	public unsafe void OnClickPlEdit()
	{
		Module1.MpDgOnClickPlEdit(mXmdPresenter);
	}
	public unsafe void OnClickClamping()
	{
		Module1.MpDgOnClickClamping(mXmdPresenter);
	}
	public unsafe void OnChangeHorClear(ref CyreDex.MpDgData d)
	{
		Module1.MpDgOnChangeHorClear(mXmdPresenter, ref d);
	}
	public unsafe void OnChangeVerClear(ref CyreDex.MpDgData d)
	{
		Module1.MpDgOnChangeVerClear(mXmdPresenter, ref d);
	}
	public unsafe void OnChangeEjDist(ref CyreDex.MpDgData d)
	{
		Module1.MpDgOnChangeEjDist(mXmdPresenter, ref d);
	}
	public unsafe void OnLayoutChange(ref CyreDex.MpDgData d)
	{
		Module1.MpDgOnLayoutChange(mXmdPresenter, ref d);
	}
	/// <summary>
	/// Mirrors RegisterCode: strIn becomes a native string scoped to the using block, and the
	/// returned managed string already exists when the context releases its list.
	/// </summary>
	public unsafe string CalcEvaluate(string strIn)
	{
		using (msclr.interop.marshal_context context = new msclr.interop.marshal_context())
		{
			return Module1.MpDgCalcEvaluate(mXmdPresenter, context.ConvertToNative(&strIn));
		}
	}
	/// <summary>
	/// Row and column indexes pass through without bounds checks, so their valid range is whatever
	/// Module1 accepts.
	/// </summary>
	public unsafe void OnPlateTableChange(int rowIndex, int colIndex, ref CyreDex.MpDgData d)
	{
		Module1.MpDgOnPlateTableChange(mXmdPresenter, rowIndex, colIndex, ref d);
	}
};
/// <summary>
/// An 80-byte block of which only the first 8 bytes are named. It has the same CopyFrom and Release
/// pair as FieldRow.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 80), MiscellaneousBits(65)]
internal struct PlateRowData
{
	private Int64 _data;
	[SpecialName]
	public static unsafe void CopyFrom(PlateRowData* target, PlateRowData* source)
	{
		Module1.tr(target, source);
	}
	[SpecialName]
	public static unsafe void Release(PlateRowData* target)
	{
		Module1.ts(target);
	}
};
namespace std
{
	/// <summary>
	/// Pointer-only like NativeRecordA, with CopyFrom as its single member.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRecordE
	{
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordE* target, NativeRecordE* source)
		{
			Module1.tx(target, source);
		}
	};
}
/// <summary>
/// GetName and GetDesc receive managed strings straight from Module1, so no marshal_context is
/// needed here, unlike the string input to CalcEvaluate.
/// </summary>
public class TbiPresenter : CyreDex.TbiPresenter
{
	private unsafe TbiPresenterBase* mXmdPresenter;
	public unsafe TbiPresenter(TbiPresenterBase* presenter)
	{
		mXmdPresenter = presenter;
	}
	/// <summary>
	/// curTable is passed by ref, so Module1 may replace the caller's array reference as well as
	/// change its elements.
	/// </summary>
	public unsafe void OnChangeFormat(ref CyreDex.TblockFieldRow[] curTable)
	{
		Module1.TbiOnChangeFormat(mXmdPresenter, ref curTable);
	}
	public unsafe CyreDex.TblockFieldRow[] GetRows()
	{
		return Module1.TbiGetRows(mXmdPresenter);
	}
	public unsafe string GetName()
	{
		return Module1.TbiGetName(mXmdPresenter);
	}
	public unsafe string GetDesc()
	{
		return Module1.TbiGetDesc(mXmdPresenter);
	}
};
namespace std
{
	/// <summary>
	/// A 48-byte block with a copy and release pair. Only the first 8 bytes are named.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct NativeRecordF
	{
		private Int64 _data;
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordF* target, NativeRecordF* source)
		{
			Module1.wf(target, source);
		}
		[SpecialName]
		public static unsafe void Release(NativeRecordF* target)
		{
			Module1.wg(target);
		}
	};
}
/// <summary>
/// A 16-byte block with the same copy and release pair pattern.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(65)]
internal struct TblockFieldRow
{
	private Int64 _data;
	[SpecialName]
	public static unsafe void CopyFrom(TblockFieldRow* target, TblockFieldRow* source)
	{
		Module1.wl(target, source);
	}
	[SpecialName]
	public static unsafe void Release(TblockFieldRow* target)
	{
		Module1.wm(target);
	}
};
namespace std
{
	/// <summary>
	/// Pointer-only, like NativeRecordA.
	/// </summary>
	[NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct NativeRecordG
	{
		[SpecialName]
		public static unsafe void CopyFrom(NativeRecordG* target, NativeRecordG* source)
		{
			Module1.wt(target, source);
		}
	};
}
/// <summary>
/// UnsafeValueType marks this struct as holding a buffer that can overrun, so the runtime adds
/// stack-overrun protection wherever it sits on the stack. Of its 36 bytes, 28 have no field.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 36), UnsafeValueType, MiscellaneousBits(65)]
internal struct RowBlockA
{
	private Int64 _data;
};
/// <summary>
/// Differs from RowBlockA only in its byte count, 38.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 38), UnsafeValueType, MiscellaneousBits(65)]
internal struct RowBlockB
{
	private Int64 _data;
};
/// <summary>
/// Differs from RowBlockA only in its byte count, 39.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 39), UnsafeValueType, MiscellaneousBits(65)]
internal struct RowBlockC
{
	private Int64 _data;
};
/// <summary>
/// From here the named field is an Int32, so of 20 bytes only the first 4 are named.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 20), MiscellaneousBits(65)]
internal struct RowBlockD
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 28), MiscellaneousBits(65)]
internal struct RowBlockE
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 20), MiscellaneousBits(65)]
internal struct RowBlockF
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 28), MiscellaneousBits(65)]
internal struct RowBlockG
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 12), MiscellaneousBits(65)]
internal struct RowBlockH
{
	private Int32 _data;
};
namespace NativeLayouts
{
	/// <summary>
	/// At Size 8 the Int64 field spans the whole struct.
	/// </summary>
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
	internal struct LanguageSupport
	{
		private Int64 _data;
	};
}
/// <summary>
/// Public because BomConfigPresenter's public constructor takes a pointer to it. A less accessible
/// type would break that signature with an inconsistent-accessibility error.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
public struct BomConfigPresenterBase
{
	private Int64 _data;
};
namespace ATL
{
	/// <summary>
	/// A 72-byte opaque block; managed code sees only its first 8 bytes by name.
	/// </summary>
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 72), MiscellaneousBits(64)]
	internal struct CAtlComModule
	{
		private Int64 _data;
	};
}
namespace ATL
{
	/// <summary>
	/// Its 40 bytes equal the Size of _RTL_CRITICAL_SECTION below.
	/// </summary>
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(64)]
	internal struct CComCriticalSection
	{
		private Int64 _data;
	};
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
	internal struct ComSlotBlock
	{
		private Int64 _data;
	};
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 72), MiscellaneousBits(65)]
	internal struct _ATL_OBJMAP_ENTRY30
	{
		private Int64 _data;
	};
}
/// <summary>
/// This CheckSpec and the ComParams below are separate from CyreDex.CheckSpec and
/// CyreDex.ComParams, which InterfCheckPresenterClr names with their namespace in its signatures.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 32), MiscellaneousBits(64)]
internal struct CheckSpec
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 64), MiscellaneousBits(64)]
internal struct ComParams
{
	private Int64 _data;
};
/// <summary>
/// A 4-byte block, so the Int32 field covers all of it.
/// </summary>
[NativeCppClass, MiscellaneousBits(65), DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__
{
	private Int32 _data;
};
[NativeCppClass, MiscellaneousBits(65), DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct WindowHandleBlock
{
	private Int32 _data;
};
/// <summary>
/// Public because InterfCheckPresenterClr exposes a public field and constructor of this pointer
/// type.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
public struct InterfCheckPresenterBase
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
public struct InterfReportPresenterBase
{
	private Int64 _data;
};
/// <summary>
/// A 16-byte opaque block, only half of it named.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
internal struct InterfReportingRow
{
	private Int64 _data;
};
/// <summary>
/// Separate from CyreDex.Licensing.LicenseData, the managed type that RegisterCode returns.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 48), MiscellaneousBits(65)]
internal struct LicenseData
{
	private Int64 _data;
};
/// <summary>
/// Public because LicenseDataPresenter's public field and constructor use a pointer to it.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
public struct LicenseDgEventHandlerBase
{
	private Int64 _data;
};
/// <summary>
/// At 176 bytes, this is separate from the CyreDex.MpDgData that MpDgPresenter passes by ref.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 176), MiscellaneousBits(65)]
internal struct MpDgData
{
	private Int64 _data;
};
/// <summary>
/// Public because MpDgPresenter's public constructor takes a pointer to it.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
public struct MpDgPresenterBase
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 24), MiscellaneousBits(65)]
internal struct PefnComData
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 24), MiscellaneousBits(65)]
internal struct PefnComOptionsBase
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
internal struct PlStylePresenterBase
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(65)]
internal struct PlateExportPlateInfo
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
internal struct PostDllMain
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 48), MiscellaneousBits(65)]
internal struct PrepareJobOpts
{
	private Int64 _data;
};
/// <summary>
/// Public because TbiPresenter's public constructor takes a pointer to it.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
public struct TbiPresenterBase
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(65)]
internal struct _EXCEPTION_POINTERS
{
	private Int64 _data;
};
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(65)]
	internal struct _Fac_node
	{
		private Int64 _data;
	};
}
/// <summary>
/// The 40 bytes match CComCriticalSection above.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(65)]
internal struct _RTL_CRITICAL_SECTION
{
	private Int64 _data;
};
/// <summary>
/// This group of RTTI and exception layouts names only a leading Int32; the rest of each Size is
/// unnamed.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 36), MiscellaneousBits(65)]
internal struct _s__CatchableType
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 36), MiscellaneousBits(65)]
internal struct _s__RTTIBaseClassDescriptor2
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 20), MiscellaneousBits(65)]
internal struct _s__RTTIClassHierarchyDescriptor
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 36), MiscellaneousBits(65)]
internal struct _s__RTTICompleteObjectLocator2
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 28), MiscellaneousBits(65)]
internal struct _s__ThrowInfo
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
internal struct ExceptionRecordBlock
{
	private Int64 _data;
};
namespace std
{
	/// <summary>
	/// This 8-byte type and the two after it are covered entirely by their Int64 field.
	/// </summary>
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
	internal struct _Aux_cont
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
	internal struct _Container_base_aux
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(64)]
	internal struct _Iterator_base_aux
	{
		private Int64 _data;
	};
}
namespace std
{
	/// <summary>
	/// NativeRecordH through NativeRecordM are 16 bytes each, with only the first 8 named.
	/// </summary>
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
	internal struct NativeRecordH
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
	internal struct NativeRecordI
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
	internal struct NativeRecordJ
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
	internal struct NativeRecordK
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
	internal struct NativeRecordL
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64)]
	internal struct NativeRecordM
	{
		private Int64 _data;
	};
}
namespace std
{
	/// <summary>
	/// NativeRecordT through NativeRecordV are 8 bytes each, so the single field covers every byte.
	/// </summary>
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordT
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordQ
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordN
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordO
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordP
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordU
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordR
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordS
	{
		private Int64 _data;
	};
}
namespace std
{
	[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
	internal struct NativeRecordV
	{
		private Int64 _data;
	};
}
/// <summary>
/// The module's own native classes, known here only by the bytes their handlers touch: each Size
/// covers the highest offset the module's code reads or writes.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 212), MiscellaneousBits(65)]
internal struct cfgEjectionBushing
{
	private Int32 _data;
};
/// <summary>
/// Same 212-byte size as cfgEjectionBushing.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 212), MiscellaneousBits(65)]
internal struct cfgEjectionPin
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 308), MiscellaneousBits(65)]
internal struct cfgLeaderpin
{
	private Int32 _data;
};
/// <summary>
/// Same 308-byte size as cfgLeaderpin.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 308), MiscellaneousBits(65)]
internal struct cfgOffset
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 204), MiscellaneousBits(65)]
internal struct cfgplate_chamfer
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 220), MiscellaneousBits(65)]
internal struct cfgReturnPins
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 224), MiscellaneousBits(65)]
internal struct cfgScrews
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 212), MiscellaneousBits(65)]
internal struct cfgShoulderBushing
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 248), MiscellaneousBits(65)]
internal struct cfgStopButtonsDg
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 464), MiscellaneousBits(65)]
internal struct colors
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 208), MiscellaneousBits(65)]
internal struct componPlacement
{
	private Int64 _data;
};
/// <summary>
/// At 1008 bytes, second only to Waterlines among these layouts. Passing it by value would copy the
/// whole block.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 1008), MiscellaneousBits(65)]
internal struct miscellaneous
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 228), MiscellaneousBits(65)]
internal struct NewName
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 116), MiscellaneousBits(65)]
internal struct plate_export
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 160), MiscellaneousBits(65)]
internal struct SprueWellDg
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 672), MiscellaneousBits(65)]
internal struct SurfProjDg
{
	private Int64 _data;
};
/// <summary>
/// At 14332 bytes, a local of this type reserves all of that space on the stack, so pointers are
/// the practical way to pass it.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 14332), MiscellaneousBits(65)]
internal struct Waterlines
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8), MiscellaneousBits(65)]
internal struct CfgApp
{
	private Int64 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 116), MiscellaneousBits(65)]
internal struct bom_options
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 116), MiscellaneousBits(65)]
internal struct EpOptionsDlg
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 84), MiscellaneousBits(65)]
internal struct WComboBox
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 92), MiscellaneousBits(65)]
internal struct CColorCombo
{
	private Int32 _data;
};
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 32), MiscellaneousBits(65)]
internal struct CDTData
{
	private Int64 _data;
};
/// <summary>
/// Size 1 with one byte field: the struct is exactly that byte, the minimum any struct occupies.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 1), MiscellaneousBits(65)]
internal struct CfgxFile
{
	private byte _data;
};
/// <summary>
/// One byte as well, like CfgxFile.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 1), MiscellaneousBits(65)]
internal struct PlateExportSettings
{
	private byte _data;
};
/// <summary>
/// A 164-byte block whose only named part is its first Int32.
/// </summary>
[NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 164), MiscellaneousBits(65)]
internal struct lrinfo
{
	private Int32 _data;
};
