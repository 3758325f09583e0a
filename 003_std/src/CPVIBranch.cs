/*
 * Lets native code copy and destroy an 8-byte value that is handled as a COleDispatchDriver:
 * copying goes through AssignDispatchDriver and destruction through DetachDispatchDriver.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPVIBranch
{
	[SpecialName]
	public static unsafe void CopyViewBranch(CPVIBranch* destination, CPVIBranch* source)
	{
		Module1.AssignDispatchDriver((COleDispatchDriver*)destination, (COleDispatchDriver*)source);
	}

	[SpecialName]
	public static unsafe void DestroyViewBranch(CPVIBranch* branch)
	{
		Module1.DetachDispatchDriver((COleDispatchDriver*)branch);
	}
}
