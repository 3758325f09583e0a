namespace ATL
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NativeString
	{
		/// <summary>
		/// Copy assignment: the destination's text is replaced by a copy of the source's.
		/// </summary>
		[SpecialName]
		public static unsafe void CopyNativeString(NativeString* destination, NativeString* source)
		{
			Module1.AssignStringHandle(destination, source);
		}

		[SpecialName]
		public static unsafe void DisposeNativeString(NativeString* value)
		{
			Module1.FreeStringHandle(value);
		}
	}
}
