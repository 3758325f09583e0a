/*
 * Opaque native struct; its copy hook is empty and changes neither argument.
 */
namespace std
{
	using Microsoft.VisualC;
	using System.Runtime.CompilerServices;

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StdSmartPtr
	{
		[SpecialName]
		public static unsafe void CopyStdSmartPtr(StdSmartPtr* destination, StdSmartPtr* source)
		{
		}
	}
}
