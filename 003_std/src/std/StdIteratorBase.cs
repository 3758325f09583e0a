/*
 * Opaque native struct whose copy hook has an empty body, leaving the destination unchanged.
 */
namespace std
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StdIteratorBase
	{
		[SpecialName]
		public static unsafe void CopyStdIteratorBase(StdIteratorBase* destination, StdIteratorBase* source)
		{
		}
	}
}
