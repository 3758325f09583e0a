/*
 * Opaque native struct whose copy operation does nothing, so the destination keeps its bytes.
 */
namespace std
{
	using Microsoft.VisualC;
	using System.Runtime.CompilerServices;

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StdSharedBlock
	{
		[SpecialName]
		public static unsafe void CopyStdSharedBlock(StdSharedBlock* destination, StdSharedBlock* source)
		{
		}
	}
}
