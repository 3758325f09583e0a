// Stand-in for ATL's CString and COM pointer helpers. In the shipped module they are machine code
// from ATL, which is not on this machine. A CString here is 4 bytes holding a handle into this
// file's table of texts; each text is kept as a UTF-16 buffer so native callers can read it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
	private static readonly Dictionary<int, IntPtr> stringBuffers = new Dictionary<int, IntPtr>();
	private static int lastStringHandle;

	/// <summary>Gives the string a new handle to a copy of text; a null text leaves it empty.</summary>
	internal static unsafe void SetStringText(ATL.NativeString* target, string text)
	{
		FreeStringHandle(target);
		if (text == null)
			return;
		stringBuffers[++lastStringHandle] = Marshal.StringToHGlobalUni(text);
		*(int*)target = lastStringHandle;
	}

	internal static unsafe char* GetBufferSource(ATL.NativeString* value)
	{
		IntPtr buffer;
		return stringBuffers.TryGetValue(*(int*)value, out buffer) ? (char*)buffer : null;
	}

	internal static unsafe void FreeStringHandle(ATL.NativeString* value)
	{
		IntPtr buffer;
		if (stringBuffers.TryGetValue(*(int*)value, out buffer))
		{
			Marshal.FreeHGlobal(buffer);
			stringBuffers.Remove(*(int*)value);
		}
		*(int*)value = 0;
	}

	private static unsafe string TextOf(ATL.NativeString* value)
	{
		char* buffer = GetBufferSource(value);
		return buffer == null ? null : new string(buffer);
	}

	/// <summary>The source's text is appended to the destination's.</summary>
	internal static unsafe void ConcatStringHandles(ATL.NativeString* destination, ATL.NativeString* source)
	{
		string text = TextOf(source);
		SetStringText(destination, TextOf(destination) + text);
	}

	internal static unsafe void AssignStringHandle(ATL.NativeString* destination, ATL.NativeString* source)
	{
		SetStringText(destination, TextOf(source));
	}

	/// <summary>COM pointer copy.</summary>
	internal static unsafe void abf(ATL.ComObjectSlot* target, ATL.ComObjectSlot* source)
	{
		*target = *source;
	}

	/// <summary>COM pointer release.</summary>
	internal static unsafe void abj(ATL.ComObjectSlot* target)
	{
		*target = default(ATL.ComObjectSlot);
	}
}
