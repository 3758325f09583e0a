// Stand-in for the Visual C++ standard library's vector internals the module's vector code calls.
// That library is machine code in the shipped module and is not on this machine; these do only
// the copying and allocation the module's own vector code relies on.
using System;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>A vector: begin, end and end of storage are the ints at 12, 16 and 20.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct RecordVector { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct RecordVectorBase { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct IntVector { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct RecordElement { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct AllocHolder { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct BlockHolder { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NodeHolder { }
}

internal partial class Module1
{
	private const int RecordSize = 164;

	internal static unsafe void CopyRecords(lrinfo* first, lrinfo* last, lrinfo* destination)
	{
		long bytes = (nint)last - (nint)first;
		Buffer.MemoryCopy(first, destination, bytes, bytes);
	}

	/// <summary>Copies the records from first up to last into raw space at destination; gives the new end.</summary>
	internal static unsafe int CopyConstructRecords(std.RecordVector* records, lrinfo* first, int last, int destination)
	{
		CopyRecords(first, (lrinfo*)last, (lrinfo*)destination);
		return destination + (last - (int)(nint)first);
	}

	internal static unsafe lrinfo* AllocateRecords(std.StdSharedBlock* allocator, uint count)
	{
		return (lrinfo*)AllocateMemory(count * RecordSize);
	}

	internal static unsafe void ClearRecordStorage(std.RecordVector* records)
	{
		int begin = *(int*)((nint)records + 12);
		if (begin != 0)
			delete((void*)begin);
		*(int*)((nint)records + 12) = 0;
		*(int*)((nint)records + 16) = 0;
		*(int*)((nint)records + 20) = 0;
	}

	internal static void ThrowLengthError()
	{
		throw new InvalidOperationException("vector<T> too long");
	}
}
