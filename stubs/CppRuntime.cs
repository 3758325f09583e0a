// Stand-in for the Visual C++ runtime and its managed start-up code. In the shipped module these
// are machine code linked in from the runtime, which is not on this machine; here they keep the
// state the module's start-up and shut-down code reads, and allocate and free native memory.
using System;
using System.Runtime.InteropServices;

namespace d
{
	internal class ThisModule { }

	internal class Progress
	{
		internal enum State { }
	}
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct GcHandleSlot { }

internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}

internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;
	internal static bool _domainExitGuard;
	internal static bool _processExitGuard;
	internal static bool _cexitRequired;
	internal static int _counter;
	internal static int _exitFlagA;
	internal static bool _exitFlagB;
	internal static d.Progress.State _stateA;
	internal static d.Progress.State _stateB;
	internal static d.Progress.State _stateC;
	internal static d.Progress.State _stateD;
	internal static int _moduleInitCount;
	internal static unsafe void* _cookieBuffer;
	internal static int _cookieFlag;
	internal static unsafe delegate*<void>* _onExitBegin;
	internal static unsafe delegate*<void>* _onExitEnd;
	internal static uint _exitListSize;
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;
	private static object syncObject;

	/// <summary>operator new.</summary>
	internal static unsafe void* AllocateMemory(uint size)
	{
		return (void*)Marshal.AllocHGlobal((int)size);
	}

	/// <summary>operator delete.</summary>
	internal static unsafe void delete(void* pointer)
	{
		if (pointer != null)
			Marshal.FreeHGlobal((IntPtr)pointer);
	}

	/// <summary>operator delete[].</summary>
	internal static unsafe void abh(sbyte* pointer)
	{
		delete(pointer);
	}

	/// <summary>Frees a block whose constructor threw.</summary>
	internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> deleter, void* pointer)
	{
		deleter(pointer);
	}

	internal static void _invalid_parameter_noinfo()
	{
		throw new ArgumentException("Invalid parameter passed to a C runtime function.");
	}

	/// <summary>
	/// The function is ignored and never runs here, unlike the C runtime's _atexit_m, which
	/// registers it to run when the module exits.
	/// </summary>
	internal static unsafe int _atexit_m(delegate*<void> function) { return 0; }
	/// <summary>
	/// Does nothing here, whereas the C runtime's _cexit runs the registered exit functions.
	/// </summary>
	internal static void _cexit() { }
	/// <summary>
	/// Returns the pointer unchanged, unlike the C runtime's _encode_pointer, which scrambles it
	/// with a per-process secret.
	/// </summary>
	internal static unsafe void* _encode_pointer(void* pointer) { return pointer; }
	internal static void _exit_callback() { }
	internal static void _app_exit_callback() { }
	internal static bool _is_appdomain_shutting_down() { return AppDomain.CurrentDomain.IsFinalizingForUnload(); }
	internal static bool _is_processexit_pending() { return Environment.HasShutdownStarted; }
	internal static void _vcclrit_unmodified_program_termination_hook() { }
	internal static void InitializeDefaultDomain() { }
	internal static unsafe void InitializeModule(NativeLayouts.LanguageSupport* support) { }

	internal static void RegisterHandler(EventHandler handler)
	{
		AppDomain.CurrentDomain.DomainUnload += handler;
	}

	internal static void LogException(string message, Exception exception)
	{
		Console.Error.WriteLine(message + exception);
	}

	internal static void ChainException(Exception inner, Exception outer)
	{
		throw new Exception(inner == null ? null : inner.Message, outer ?? inner);
	}

	internal static object GetSyncObject() { return syncObject; }
	internal static void StoreSyncObject(object value) { syncObject = value; }
	internal static void DestroySyncObject() { syncObject = null; }
}
