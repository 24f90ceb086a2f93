internal partial class Module1 {
	/// <summary>
	/// ExitGuard is set to 1 by the first OnUnloadEvent that passes its Interlocked.Exchange test,
	/// so that handler's exit work runs at most once until ResetExitGuard sets it back to 0. Like
	/// every field in this block, it carries FixedAddressValueType, which keeps the static
	/// value-type field at one address for its whole lifetime.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int ExitGuard;
	/// <summary>
	/// ResetShutdownProgress sets this back to b.Progress.State.Uninitialized. None of the methods
	/// here read it.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State ShutdownProgress;
	/// <summary>
	/// ResetIsLoaded clears this flag. None of the methods here set it to true.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static bool IsLoaded;
	/// <summary>
	/// ResetAttachProgress returns this to b.Progress.State.Uninitialized.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State AttachProgress;
	/// <summary>
	/// OnUnloadEvent does nothing while this count is zero. A non-zero value is the first of its
	/// two conditions for running the exit callback. ResetHandlerCount puts it back to zero.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int HandlerCount;
	/// <summary>
	/// ResetDetachProgress returns this to b.Progress.State.Uninitialized.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State DetachProgress;
	/// <summary>
	/// ResetUnloadProgress returns this to b.Progress.State.Uninitialized.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static b.Progress.State UnloadProgress;
	/// <summary>
	/// This is the capacity of the app-domain exit list, counted in entries and not in bytes.
	/// _initatexit_app_domain sets it to 32, which matches its 32 * 4-byte allocation.
	/// _atexit_helper expects a size in this unit and grows it when the list fills.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;
	/// <summary>
	/// This is the start of the app-domain exit list. It is kept in EncodePointer form, so it must
	/// go through DecodePointer before it is dereferenced, as _atexit_helper does with the list
	/// pointers it is given.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	/// <summary>
	/// This is the end of the app-domain exit list, one past the last registered entry and also
	/// kept encoded. _initatexit_app_domain sets it equal to the begin pointer, which means an
	/// empty list. The used entry count is (end - begin) / 4.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// This holds the raw value of a GCHandle, or null when there is none. GetHandleValue turns a
	/// non-null value back into a GCHandle. SetHandleValue clears it before passing a new object to
	/// qt.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe void* AppDomainHandle;
	/// <summary>
	/// This counts how deeply EnterLockScope calls are nested. It is reset to 0 when EnterLockScope
	/// has to create a new lock object. When ExitLockScope brings it back to 0, qv() is called.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int LockDepth;

	/// <summary>
	/// This is the Win32 DecodePointer from kernel32, which reverses EncodePointer within the same
	/// process. The exit-list begin and end pointers are stored only in encoded form, so every read
	/// of them goes through here first. The ReliabilityContract says the call will not corrupt
	/// state, so it can be used inside constrained execution regions.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="DecodePointer")]
	[System.Security.SuppressUnmanagedCodeSecurity]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	public extern static unsafe void* DecodePointer(void* Ptr);

	/// <summary>
	/// This is the Win32 EncodePointer from kernel32. _atexit_helper, _initatexit_m and
	/// _initatexit_app_domain store list pointers only in this form. An encoded value cannot be
	/// dereferenced until it is passed back through DecodePointer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint="EncodePointer")]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	public extern static unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// Declarations that carry MethodImplOptions.Unmanaged and no DllImport have native bodies and
	/// no IL. This one takes a ConnectingAddress plus a caller-supplied NativeBlock and returns a
	/// NativeBlock pointer. The NativeBlock accessors further on follow the same pattern.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetConnectingAddressString(ConnectingAddress* p0, NativeBlock* p1);

	/// <summary>
	/// This takes the same ConnectingAddress pointer type that CreateConnectingAddress returns and
	/// gives nothing back.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyConnectingAddress(ConnectingAddress* p0);

	/// <summary>
	/// Every DllImport here sets SetLastError=true, so the runtime saves the thread's Win32
	/// last-error value right after the call, and Marshal.GetLastWin32Error can read it later. This
	/// one takes a null-terminated narrow string as sbyte*.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ThrowInvalidArgument(sbyte* p0);

	/// <summary>
	/// This has C library memmove behaviour: it copies p2 bytes from p1 to p0 even when the ranges
	/// overlap, and it returns p0. CopyChannels and CopyTxFlows add the byte count to that return
	/// value to get the end of the copy. MoveStringFrom uses it for strings stored inline.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* memmove(void* p0, void* p1, uint p2);

	/// <summary>
	/// Like ThrowInvalidArgument, this takes a narrow message string as sbyte*.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ThrowLengthError(sbyte* p0);

	/// <summary>
	/// The size is a 32-bit uint byte count. AllocateTreeNodes checks its element count before
	/// multiplying so that this argument cannot wrap, and it treats a null return as allocation
	/// failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* @new(uint p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static void ThrowBadAlloc();

	/// <summary>
	/// This and the next four __Cxx imports take raw void pointers and return int or nothing. They
	/// are cdecl like the other C runtime imports here.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static int __CxxQueryExceptionSize();

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __CxxDetectRethrow(void* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// This is stdcall, unlike the surrounding cdecl runtime imports. It takes an exception object
	/// pointer and a _s__ThrowInfo pointer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// This single-argument native delete is the one used by FreeChannelList, FreeFlowList,
	/// FreeVector, DestroyTree, ReleaseNodeBuffer and ReleaseRawBuffer. The two-argument managed
	/// overload further on is a separate method.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void delete(void* p0);

	/// <summary>
	/// GetChannelName and the three accessors after it share one shape: a DanteChannel, a
	/// caller-supplied NativeBlock, and a NativeBlock pointer as the result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetChannelName(DanteChannel* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetChannelDeviceName(DanteChannel* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetChannelSubscription(DanteChannel* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetChannelStatus(DanteChannel* p0, NativeBlock* p1);

	/// <summary>
	/// This returns the channel id as an int, while SetChannelId takes a ushort.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetChannelId(DanteChannel* p0);

	/// <summary>
	/// This takes a zero-based int index. Nothing here checks p1 against GetChannelCount, so
	/// callers must keep it within the count themselves.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DanteChannel* GetChannelAt(DanteChannelList* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetChannelCount(DanteChannelList* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyChannelList(DanteChannelList* p0);

	/// <summary>
	/// ThisCall imports pass p0 as the object the native member function runs on. The rest of the
	/// log4cxx imports marked ThisCall follow the same rule.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ReleaseLevelPtr(log4cxx.helpers.s* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ReleaseLoggerPtr(log4cxx.helpers.u* p0);

	/// <summary>
	/// This takes a log4cxx.helpers.u pointer and returns a log4cxx.Logger pointer, which ForcedLog
	/// and IsErrorEnabled take as their first argument.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.Logger* GetLogger(log4cxx.helpers.u* p0);

	/// <summary>
	/// FreeChannelList, FreeFlowList and FreeVector call this on their container, cast to
	/// std._Container_base0, just before they delete its buffer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void OrphanAllIterators(std._Container_base0* p0);

	/// <summary>
	/// This takes a single NativeBlock and returns nothing.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyString(NativeBlock* p0);

	/// <summary>
	/// MarshalAs(UnmanagedType.U1) on a return means the native side gives back a one-byte bool,
	/// and any non-zero byte arrives as true. The other bool-returning imports below use the same
	/// marshaling.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsBrowserRunning(DanteDeviceBrowser* p0);

	/// <summary>
	/// Each DanteDeviceCommunicator call takes the communicator first and a NativeBlock second. The
	/// Set variants add one value whose width varies by call (uint, ushort or byte), so the
	/// declared type must match the native signature exactly.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RefreshDevice(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetSampleRate(DanteDeviceCommunicator* p0, NativeBlock* p1, uint p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void InitString(NativeBlock* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NetworkInterfaceListProperty* GetNetworkInterfaces(DanteConMonManager* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint SubscribeToDevice(DanteConMonManager* p0, NativeBlock* p1, NativeBlock* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPropertyType(DanteProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestClockStatus(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetLatency(DanteDeviceCommunicator* p0, NativeBlock* p1, uint p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetEncoding(DanteDeviceCommunicator* p0, NativeBlock* p1, ushort p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestLatency(DanteDeviceCommunicator* p0, NativeBlock* p1);

	/// <summary>
	/// SetPullup returns a uint result, unlike most setters here, which return void. SetRedundancy
	/// and SetPreferredMaster also return uint.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint SetPullup(DanteDeviceCommunicator* p0, NativeBlock* p1, uint p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestEncoding(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestInterfaces(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestVersions(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint SetRedundancy(DanteDeviceCommunicator* p0, NativeBlock* p1, ushort p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestSampleRate(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint SetPreferredMaster(DanteDeviceCommunicator* p0, NativeBlock* p1, uint p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestMetering(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetUnicastClocking(DanteDeviceCommunicator* p0, NativeBlock* p1, ushort p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetSlaveOnly(DanteDeviceCommunicator* p0, NativeBlock* p1, byte p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetMeteringRate(DanteDeviceCommunicator* p0, NativeBlock* p1, uint p2);

	/// <summary>
	/// These two calls and IsCommunicatorRunning take only the communicator pointer, with no
	/// NativeBlock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void StartCommunicator(DanteDeviceCommunicator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void StopCommunicator(DanteDeviceCommunicator* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestLockStatus(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetSwitchVlan(DanteDeviceCommunicator* p0, NativeBlock* p1, ushort p2);

	/// <summary>
	/// After the communicator and the first NativeBlock, this takes a ushort and then four more
	/// NativeBlock arguments in a fixed order.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetInterfaceAddress(DanteDeviceCommunicator* p0, NativeBlock* p1, ushort p2, NativeBlock* p3, NativeBlock* p4, NativeBlock* p5, NativeBlock* p6);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetAes67(DanteDeviceCommunicator* p0, NativeBlock* p1, uint p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RequestManufacturerVersion(DanteDeviceCommunicator* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void RebootDevice(DanteDeviceCommunicator* p0, NativeBlock* p1);

	/// <summary>
	/// StartConMon, StopConMon and IsConMonConnected take only the DanteConMonManager pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void StartConMon(DanteConMonManager* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void StopConMon(DanteConMonManager* p0);

	/// <summary>
	/// InitEnvironment, IsEnvironmentReady and DestroyEnvironment all work on a
	/// DanteEnvironmentFactory. GetConMonClient and GetAudEnv get lower-level handles from that
	/// same factory.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyEnvironment(DanteEnvironmentFactory* p0);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsConMonConnected(DanteConMonManager* p0);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsCommunicatorRunning(DanteDeviceCommunicator* p0);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsEnvironmentReady(DanteEnvironmentFactory* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void InitEnvironment(DanteEnvironmentFactory* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void StopBrowser(DanteDeviceBrowser* p0);

	/// <summary>
	/// This takes a byte flag and returns an int, while StopBrowser returns void.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int StartBrowser(DanteDeviceBrowser* p0, byte p1);

	/// <summary>
	/// This fills a caller-supplied dante_sockets with the client's sockets and returns a uint
	/// result code. conmon_client_process_sockets takes the same dante_sockets type together with a
	/// timeval.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint conmon_client_get_sockets(conmon_client* p0, dante_sockets* p1);

	/// <summary>
	/// This is the Win32 Sleep, which suspends the calling thread for p0 milliseconds. It is
	/// stdcall.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static void Sleep(uint p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint conmon_client_process_sockets(conmon_client* p0, dante_sockets* p1, timeval* p2);

	/// <summary>
	/// These are the C runtime perror, which prints p0 followed by the text for the current errno,
	/// and _errno, which returns a pointer to the thread's errno value.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void perror(sbyte* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int* _errno();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void dr_rxchannel_mark_stale(dr_rxchannel* p0);

	/// <summary>
	/// This takes a message body and a ushort index and returns one byte.
	/// conmon_audinate_id_set_num_elements gives the count that bounds that index.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe byte conmon_audinate_id_set_element_at_index(conmon_message_body_t* p0, ushort p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort conmon_audinate_id_set_num_elements(conmon_message_body_t* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort conmon_audinate_message_get_type(conmon_message_body_t* p0);

	/// <summary>
	/// This returns a narrow C string for a dante_instance_id. conmon_message_head_get_instance_id
	/// fills that id type from a message head.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* conmon_client_device_name_for_instance_id(conmon_client* p0, dante_instance_id* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void conmon_message_head_get_instance_id(conmon_message_head* p0, dante_instance_id* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort conmon_message_head_get_body_size(conmon_message_head* p0);

	/// <summary>
	/// This and dr_device_set_context read and write one void pointer stored on a dr_device.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* dr_device_get_context(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe conmon_client* GetConMonClient(DanteEnvironmentFactory* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dr_device_state_t dr_device_get_state(dr_device* p0);

	/// <summary>
	/// This fills a timeval. The managed aud_utime_sub further on subtracts one timeval from
	/// another in place.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint aud_utime_get(timeval* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint conmon_client_get_next_action_time(conmon_client* p0, timeval* p1);

	/// <summary>
	/// This and dr_devices_get_sockets take a dr_devices and a dante_sockets and return uint result
	/// codes, just as the conmon_client socket functions do for a client.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_devices_process(dr_devices* p0, dante_sockets* p1);

	/// <summary>
	/// This is the Winsock select, which is stdcall. It returns the number of ready sockets, 0 on
	/// timeout, or SOCKET_ERROR (-1) on failure. Winsock ignores the first argument.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int select(int p0, fd_set* p1, fd_set* p2, fd_set* p3, timeval* p4);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_devices_get_sockets(dr_devices* p0, dante_sockets* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DispatchProperty(DanteDeviceCommunicator* p0, NativeBlock* p1, DanteProperty* p2);

	/// <summary>
	/// CreateConnectingAddress takes a ConnectingAddress pointer and returns one, which is the
	/// shape of an in-place construction on memory the caller supplies.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetConnectingAddress(ConnectingAddress* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ConnectingAddress* CreateConnectingAddress(ConnectingAddress* p0);

	/// <summary>
	/// This writes the device address into a caller-supplied dante_ipv4_address and returns a uint
	/// result code.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_get_address(dr_device* p0, dante_ipv4_address* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_device_get_name(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void dr_device_set_context(dr_device* p0, void* p1);

	/// <summary>
	/// AppendToBuffer has three overloads that differ only in their second parameter: a C string
	/// here, a uint at the next one, and a NativeBlock further down. The uint overload returns
	/// std.bw and not log4cxx.helpers.CharMessageBuffer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.helpers.CharMessageBuffer* AppendToBuffer(log4cxx.helpers.CharMessageBuffer* p0, sbyte* p1);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.bw* AppendToBuffer(log4cxx.helpers.CharMessageBuffer* p0, uint p1);

	/// <summary>
	/// BufferToString has two overloads, one taking std.bw and one taking
	/// log4cxx.helpers.CharMessageBuffer. Both return a NativeBlock pointer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* BufferToString(log4cxx.helpers.MessageBuffer* p0, std.bw* p1);

	/// <summary>
	/// On its path, this writes the opened device into the dr_device pointer passed as p2 and
	/// returns a uint result code.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_open_remote(dr_devices* p0, sbyte* p1, dr_device** p2);

	/// <summary>
	/// This is cdecl and not ThisCall, so p0 is an ordinary argument and not the object the call
	/// runs on.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.helpers.s* GetErrorLevel(log4cxx.helpers.s* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.helpers.CharMessageBuffer* AppendToMessageBuffer(log4cxx.helpers.MessageBuffer* p0, sbyte* p1);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.helpers.CharMessageBuffer* AppendToBuffer(log4cxx.helpers.CharMessageBuffer* p0, NativeBlock* p1);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* BufferToString(log4cxx.helpers.MessageBuffer* p0, log4cxx.helpers.CharMessageBuffer* p1);

	/// <summary>
	/// This is a ThisCall on p0, with two narrow strings and an int after it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.spi.LocationInfo* CreateLocationInfo(log4cxx.spi.LocationInfo* p0, sbyte* p1, sbyte* p2, int p3);

	/// <summary>
	/// The arguments are logger, level, message and location, in that order. The level type matches
	/// what GetErrorLevel returns, and the location type matches CreateLocationInfo.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void ForcedLog(log4cxx.Logger* p0, log4cxx.helpers.s* p1, NativeBlock* p2, log4cxx.spi.LocationInfo* p3);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyMessageBuffer(log4cxx.helpers.MessageBuffer* p0);

	/// <summary>
	/// This takes a log4cxx.helpers.MessageBuffer pointer and returns one, as with the other Create
	/// imports. DestroyMessageBuffer takes the same type.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.helpers.MessageBuffer* CreateMessageBuffer(log4cxx.helpers.MessageBuffer* p0);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.ThisCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsErrorEnabled(log4cxx.Logger* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_devices_delete(dr_devices* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void dr_devices_set_context(dr_devices* p0, void* p1);

	/// <summary>
	/// This writes the new dr_devices into p1 and returns a uint result code. dr_devices_delete and
	/// dr_devices_set_context take that handle later.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_devices_new(aud_env* p0, dr_devices** p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe aud_env* GetAudEnv(DanteEnvironmentFactory* p0);

	/// <summary>
	/// These are the Win32 critical section calls. InitializeCriticalSection must run before any
	/// Enter or Leave, and DeleteCriticalSection only after the last Leave. The owning thread may
	/// Enter again, but each Enter needs a matching Leave.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	/// <summary>
	/// This is cdecl. It takes a log4cxx.helpers.u pointer and a narrow name, and returns a
	/// log4cxx.helpers.u pointer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe log4cxx.helpers.u* GetLoggerByName(log4cxx.helpers.u* p0, sbyte* p1);

	/// <summary>
	/// This takes the same dr_device_component_t type that dr_device_is_component_stale takes and
	/// that UpdateDeviceComponents walks from 0 to 5.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void dr_device_mark_component_stale(dr_device* p0, dr_device_component_t p1);

	/// <summary>
	/// This is the Winsock inet_ntop. It writes the text form of the binary address p1 of family p0
	/// into p2, which holds p3 bytes, and returns p2, or null on failure.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* inet_ntop(int p0, void* p1, sbyte* p2, uint p3);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_max_rxflow_slots(dr_device* p0);

	/// <summary>
	/// This reports the receive channel count through p1 and the channel array through p2.
	/// RefreshDeviceInfo points both straight at fields of a DanteDevices block.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_get_rxchannels(dr_device* p0, ushort* p1, dr_rxchannel*** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_get_txchannels(dr_device* p0, ushort* p1, dr_txchannel*** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetRxFlowId(DeviceRxFlow* p0, ushort p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetRxFlowChannelCount(DeviceRxFlow* p0, ushort p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_num_rxflows(dr_device* p0);

	/// <summary>
	/// This returns a uint result code and reports its value through p1, while
	/// dr_device_num_rxflows returns its count directly.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_max_rxflows(dr_device* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DeviceRxFlow* CreateRxFlow(DeviceRxFlow* p0);

	/// <summary>
	/// This takes a uint result code of the kind the dr_ functions return, plus a narrow buffer,
	/// and returns a narrow string.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_error_message(uint p0, sbyte* p1);

	/// <summary>
	/// This writes a flow handle into p2. dr_txflow_release takes the address of such a handle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_txflow_with_id(dr_device* p0, ushort p1, dr_handle** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_config_discard(dr_txflow_config* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_config_add_channel(dr_txflow_config* p0, dr_txchannel* p1, ushort p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dr_txchannel* dr_device_txchannel_with_id(dr_device* p0, ushort p1);

	/// <summary>
	/// The config object written to p3 is what dr_txflow_config_add_channel and
	/// dr_txflow_config_discard take.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_config_new(dr_device* p0, ushort p1, ushort p2, dr_txflow_config** p3);

	/// <summary>
	/// This takes the same std.av type that AppendTxFlow, ClearFlowList and FreeFlowList handle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlows(DeviceTxFlowList* p0, std.av* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowName(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_channel_at_slot(dr_handle* p0, ushort p1, dr_txchannel** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowDestination(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowDestinationHost(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowDestinationService(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowSlotCount(DeviceTxFlow* p0, ushort p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowLatency(DeviceTxFlow* p0, uint p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowAddress(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowFormat(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowChannels(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetTxFlowFpp(DeviceTxFlow* p0, ushort p1);

	/// <summary>
	/// Each dr_txflow getter from here on returns a uint result code and writes its value through
	/// one or more pointers that the caller supplies.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_aes67_sdp_origin_addr(dr_handle* p0, uint* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_flow_class(dr_handle* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_destination(dr_handle* p0, sbyte** p1, sbyte** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_address_at_index(dr_handle* p0, uint p1, dante_ipv4_address* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_num_interfaces(dr_handle* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_num_slots(dr_handle* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_fpp(dr_handle* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_latency_us(dr_handle* p0, uint* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_format(dr_handle* p0, uint* p1, ushort* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_is_manual(dr_handle* p0, uint* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_name(dr_handle* p0, sbyte** p1);

	/// <summary>
	/// This takes the address of the handle and not the handle itself, unlike the other dr_txflow
	/// calls.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_release(dr_handle** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txflow_get_id(dr_handle* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_txflow_at_index(dr_device* p0, ushort p1, dr_handle** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DeviceTxFlow* CreateTxFlow(DeviceTxFlow* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_num_txflows(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_max_txflow_slots(dr_device* p0);

	/// <summary>
	/// SetMaxTxFlows and SetMaxTxFlowSlots take int values, while the dr_device_max_tx functions
	/// report ushort.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetMaxTxFlows(DeviceTxFlowList* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetMaxTxFlowSlots(DeviceTxFlowList* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_max_txflows(dr_device* p0, ushort* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_num_interfaces(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DeviceTxFlowList* CreateTxFlowList(DeviceTxFlowList* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dante_name_is_valid_channel_or_label_name(sbyte* p0);

	/// <summary>
	/// CreateChannelList has two overloads. This one takes only the list pointer, and the second
	/// one further down adds a uint.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DanteChannelList* CreateChannelList(DanteChannelList* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe short dr_txchannel_get_signal_reflevel(dr_txchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txchannel_is_muted(dr_txchannel* p0);

	/// <summary>
	/// The bool parameter is marshaled as one byte (U1). SetChannelMuted takes its flag the same
	/// way.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelEnabled(DanteChannel* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txchannel_is_enabled(dr_txchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelLabels(DanteChannel* p0, NativeBlock* p1);

	/// <summary>
	/// This takes a ushort pointer and a dr_txlabel_t pointer, and returns a uint result code.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txchannel_get_txlabels(dr_txchannel* p0, ushort* p1, dr_txlabel_t* p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_txchannel_get_canonical_name(dr_txchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_txchannel_is_stale(dr_txchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_txchannel_get_id(dr_txchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dr_txchannel* dr_device_txchannel_at_index(dr_device* p0, uint p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_num_txchannels(dr_device* p0);

	/// <summary>
	/// This takes the same std.au type that AppendChannel, ClearChannelList and FreeChannelList
	/// handle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannels(DanteChannelList* p0, std.au* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DanteChannelList* CreateChannelList(DanteChannelList* p0, uint p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelName(DanteChannel* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelDescription(DanteChannel* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelId(DanteChannel* p0, ushort p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_rxflow_release(dr_handle** p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_rxflow_get_id(dr_handle* p0, ushort* p1);

	/// <summary>
	/// This looks up the flow for a receive channel and writes its handle into p2.
	/// dr_rxflow_release takes the address of that handle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_rxflow_with_channel(dr_device* p0, dr_rxchannel* p1, dr_handle** p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelLatency(DanteChannel* p0, uint p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe short dr_rxchannel_get_signal_reflevel(dr_rxchannel* p0);

	/// <summary>
	/// The status comes back as a byte, the same width that dante_rxstatus_to_string takes.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe byte dr_rxchannel_get_status(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_rxchannel_get_subscription(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelMuted(DanteChannel* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_rxchannel_is_muted(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelSubscription(DanteChannel* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_rxchannel_get_name(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_rxchannel_is_stale(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void SetChannelStatus(DanteChannel* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_rxchannel_get_id(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DanteChannel* CreateChannel(DanteChannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dr_rxchannel* dr_device_rxchannel_at_index(dr_device* p0, uint p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort dr_device_num_rxchannels(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_is_component_stale(dr_device* p0, dr_device_component_t p1);

	/// <summary>
	/// This takes a dr_device and a narrow string and returns a uint result code.
	/// dante_name_is_valid_device_name checks a narrow string of the same kind.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_close_rename(dr_device* p0, sbyte* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dante_name_is_valid_device_name(sbyte* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void dr_device_close(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_device_get_default_name(dr_device* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dr_device_change_index_to_string(uint p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe sbyte* dante_rxstatus_to_string(byte p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_rxchannel_get_subscription_latency_us(dr_rxchannel* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint dr_device_get_rx_latency_us(dr_device* p0);

	/// <summary>
	/// aud_system_error_get_last takes no arguments and returns a uint. aud_error_from_system_error
	/// maps a uint to another uint.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static uint aud_system_error_get_last();

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static uint aud_error_from_system_error(uint p0);

	/// <summary>
	/// GetClockPortValue and GetClockPortName take an int port index. GetClockPortCount gives the
	/// count that bounds it, and nothing here checks the index.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetClockPortValue(DeviceClockProperty* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockPortName(DeviceClockProperty* p0, NativeBlock* p1, int p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetClockPortCount(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockSource(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockState(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockMasterId(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockMasterName(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockGrandmasterId(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetClockDomain(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetClockStratum(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetClockPriority(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetClockStateCode(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetClockMuteCode(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetClockOffset(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetClockLockCount(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe byte GetClockFlags(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockUnicastState(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockPreferred(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetClockSlaveOnly(DeviceClockProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetClockPortId(DeviceClockProperty* p0);

	/// <summary>
	/// Each property type has its own Destroy call. This one, and the others like it further on,
	/// take the same pointer type that the matching getters read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyClockProperty(DeviceClockProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetCurrentLatency(DeviceCurrentLatencyProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyLatencyProperty(DeviceCurrentLatencyProperty* p0);

	/// <summary>
	/// Supported encodings come back as a std.ci pointer. Current and default encodings come back
	/// as plain uints.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.ci* GetSupportedEncodings(DeviceEncodingProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetCurrentEncoding(DeviceEncodingProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetDefaultEncoding(DeviceEncodingProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyEncodingProperty(DeviceEncodingProperty* p0);

	/// <summary>
	/// This takes a DeviceInterfaceN pointer and returns one. The interface getters that follow,
	/// and DestroyDeviceInterface, take the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DeviceInterfaceN* CreateDeviceInterface(DeviceInterfaceN* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceMacAddress(DeviceInterfaceN* p0, NativeBlock* p1);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsInterfaceUp(DeviceInterfaceN* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceIpAddress(DeviceInterfaceN* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceNetmask(DeviceInterfaceN* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceDns(DeviceInterfaceN* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceGateway(DeviceInterfaceN* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceDomain(DeviceInterfaceN* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceAddressMode(DeviceInterfaceN* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetInterfaceLinkSpeed(DeviceInterfaceN* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetInterfaceIndex(DeviceInterfaceN* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyDeviceInterface(DeviceInterfaceN* p0);

	/// <summary>
	/// Interfaces come back as a std.ck pointer. GetInterfaceCount reports the count as an int.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.ck* GetInterfaces(DeviceInterfaceGroupProperty* p0);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsRedundant(DeviceInterfaceGroupProperty* p0);

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe bool IsSwitchVlanSupported(DeviceInterfaceGroupProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetInterfaceCount(DeviceInterfaceGroupProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyInterfaceGroup(DeviceInterfaceGroupProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetManufacturerName(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetModelName(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetModelVersion(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetSoftwareVersion(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetFirmwareVersion(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetManufacturerId(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetModelId(DeviceManfVersionProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyManufacturerVersion(DeviceManfVersionProperty* p0);

	/// <summary>
	/// This takes an int index bounded by GetSampleRateCount and returns the rate at that position
	/// as a uint.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSampleRateAt(DeviceSampleRateProperty* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetSampleRateCount(DeviceSampleRateProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetCurrentSampleRate(DeviceSampleRateProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetDefaultSampleRate(DeviceSampleRateProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroySampleRateProperty(DeviceSampleRateProperty* p0);

	/// <summary>
	/// Each primary and secondary field comes back as a raw uint, including the address, netmask,
	/// gateway and dns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrimaryAddress(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrimaryNetmask(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrimaryGateway(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrimaryDns(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrimaryMode(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetPrimaryFlags(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSecondaryAddress(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSecondaryNetmask(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSecondaryGateway(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSecondaryDns(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSecondaryMode(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetSecondaryFlags(InterfaceStaticStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyStaticStatusProperty(InterfaceStaticStatusProperty* p0);

	/// <summary>
	/// The transmit and receive meter levels take an int index. The counts come back as uints from
	/// GetTxMeterCount and GetRxMeterCount.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetTxMeterLevel(MeteringDanteProperty* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetTxMeterCount(MeteringDanteProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetRxMeterLevel(MeteringDanteProperty* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetRxMeterCount(MeteringDanteProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyMeteringProperty(MeteringDanteProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetLockState(LockStatusProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyLockStatusProperty(LockStatusProperty* p0);

	/// <summary>
	/// The name and address getters take an int index bounded by GetNetworkInterfaceCount.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceNameAt(NetworkInterfaceListProperty* p0, NativeBlock* p1, int p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetInterfaceAddressAt(NetworkInterfaceListProperty* p0, NativeBlock* p1, int p2);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetNetworkInterfaceCount(NetworkInterfaceListProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyNetworkInterfaceList(NetworkInterfaceListProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowName(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowDestination(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowAddress(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowFormat(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetTxFlowId(DeviceTxFlow* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetTxFlowLatency(DeviceTxFlow* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowChannels(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowDestinationHost(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetTxFlowDestinationService(DeviceTxFlow* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetTxFlowFpp(DeviceTxFlow* p0);

	/// <summary>
	/// This takes an int index bounded by GetTxFlowCount.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DeviceTxFlow* GetTxFlowAt(DeviceTxFlowList* p0, int p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetTxFlowCount(DeviceTxFlowList* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetMaxTxFlows(DeviceTxFlowList* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int GetMaxTxFlowSlots(DeviceTxFlowList* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyTxFlowList(DeviceTxFlowList* p0);

	/// <summary>
	/// This takes and returns std.cm, the same type that ClearVector and FreeVector handle.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe std.cm* GetSupportedPullups(PullupProperty* p0, std.cm* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe uint GetCurrentPullup(PullupProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyPullupProperty(PullupProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetRxFlowId(DeviceRxFlow* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ushort GetRxFlowChannelCount(DeviceRxFlow* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyRxFlow(DeviceRxFlow* p0);

	/// <summary>
	/// This is cdecl and takes one void pointer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void FreeMemory(void* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetSoftwareVersionText(VersionGroupProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetFirmwareVersionText(VersionGroupProperty* p0, NativeBlock* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe NativeBlock* GetApiVersionText(VersionGroupProperty* p0, NativeBlock* p1);

	/// <summary>
	/// This and the next three fill a dante_version_build or dante_version that the caller supplies
	/// and return a pointer of the same type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dante_version_build* GetSoftwareBuild(VersionGroupProperty* p0, dante_version_build* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dante_version* GetSoftwareVersionNumber(VersionGroupProperty* p0, dante_version* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dante_version_build* GetFirmwareBuild(VersionGroupProperty* p0, dante_version_build* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe dante_version* GetFirmwareVersionNumber(VersionGroupProperty* p0, dante_version* p1);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void DestroyVersionGroup(VersionGroupProperty* p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void* _getFiberPtrId();

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static void _amsg_exit(int p0);

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static void __security_init_cookie();

	/// <summary>
	/// OnExitCallback calls this only when jk is set.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static void _cexit();

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[System.Runtime.InteropServices.DllImport("", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="", SetLastError=true)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal extern static void terminate();

	/// <summary>
	/// This builds a string in t copied from _Right. The size word (offset 16) and capacity word
	/// (offset 20) are zeroed first, so the calls that follow see a zero-length, zero-capacity
	/// block and not whatever bytes t held before. It returns t.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe NativeBlock* CopyConstructString(NativeBlock* t, NativeBlock* _Right) {
		*(int*)((nint)t + 16) = 0;
		*(int*)((nint)t + 20) = 0;
		// The false flag here differs from the true flag that ReleaseString and AssignString pass
		// to kd on strings they discard.
		kd(t, false, 0u);
		// This copies from _Right starting at offset 0 with a count of uint.MaxValue, so no count
		// limit is set here.
		kb(t, _Right, 0u, uint.MaxValue);
		return t;
	}

	/// <summary>
	/// This passes the true flag to kd, which is the same call AssignString, DestroyTree and
	/// ReleaseStringBuffer make on a string they are giving up.
	/// </summary>
	internal static unsafe void ReleaseString(NativeBlock* t) {
		kd(t, true, 0u);
	}

	internal static unsafe void delete(void* A_0, void* A_1) {
	}

	/// <summary>
	/// This subtracts sub from at in place and leaves sub unchanged. Seconds are at offset 0 and
	/// microseconds at offset 4. It always returns 0. If sub is later than at, the seconds simply
	/// go negative, because nothing checks for that case.
	/// </summary>
	internal static unsafe uint aud_utime_sub(timeval* at, timeval* sub) {
		// The microseconds of at are copied into a local, and the loop keeps that local and the
		// stored field in step.
		int microseconds = *(int*)((nint)at + 4);
		// A borrow is needed only when at has fewer microseconds than sub. Example: at = {5 s,
		// 200000 us} and sub = {2 s, 700000 us}. One borrow makes at {4 s, 1200000 us}, and the
		// subtraction then gives {2 s, 500000 us}.
		if (microseconds < *(int*)((nint)sub + 4)) {
			int seconds = *(int*)at;
			// Each pass moves one second into the microseconds (+1000000, -1 s) and stores both
			// fields back. It repeats until the microseconds are at least sub's.
			do {
				microseconds = microseconds + 1000000;
				*(int*)((nint)at + 4) = microseconds;
				seconds = seconds - 1;
				*(int*)at = seconds;
			} while (microseconds < *(int*)((nint)sub + 4));
		}
		*(int*)((nint)at + 4) = *(int*)((nint)at + 4) - *(int*)((nint)sub + 4);
		*(int*)at = *(int*)at - *(int*)sub;
		return 0u;
	}

	internal static unsafe void OnDeviceRequestResult(dr_device* device, void* request_id, uint result) {
	}

	/// <summary>
	/// This takes a snapshot from the dr_device stored at offset 8 of t into fixed fields: the
	/// interface count at 20, the transmit count and array at 22 and 28, the receive count and
	/// array at 0 and 4, and the maximum transmit and receive flow slots at 24 and 26. Nothing here
	/// refreshes them later.
	/// </summary>
	internal static unsafe void RefreshDeviceInfo(DanteDevices* t) {
		*(ushort*)((nint)t + 20) = dr_device_num_interfaces(*(dr_device**)((nint)t + 8));
		// The count and array pointers point straight into t, so the device call writes its
		// results into the DanteDevices block directly.
		dr_device_get_txchannels(*(dr_device**)((nint)t + 8), (ushort*)((nint)t + 22), (dr_txchannel***)((nint)t + 28));
		dr_device_get_rxchannels(*(dr_device**)((nint)t + 8), (ushort*)t, (dr_rxchannel***)((nint)t + 4));
		*(ushort*)((nint)t + 24) = dr_device_max_txflow_slots(*(dr_device**)((nint)t + 8));
		*(ushort*)((nint)t + 26) = dr_device_max_rxflow_slots(*(dr_device**)((nint)t + 8));
	}

	/// <summary>
	/// This treats the std.aw as a NativeBlock and releases it the same way ReleaseString does.
	/// </summary>
	internal static unsafe void ReleaseStringBuffer(std.aw* t) {
		kd((NativeBlock*)t, true, 0u);
	}

	/// <summary>
	/// This updates components 0 to 5 of the device in order and returns the first non-zero result
	/// code, or 0 when all six succeed. Example: if component 2 fails, components 3 to 5 are not
	/// touched and that code is returned.
	/// </summary>
	internal static unsafe uint UpdateDeviceComponents(DanteDevicesFactory* t, dr_device* device) {
		// The value of fd is read once and passed unchanged as the callback argument of every
		// update.
		int callback = fd;
		for (int component = 0; component < 6; component++) {
			// The address of the int at offset 8240 of t is passed as the void** slot, so the
			// update may write into t itself.
			uint result = dr_device_update_component(device, callback, (void**)((nint)t + 8240), (dr_device_component_t)component);
			if (result != 0u) {
				return result;
			}
			// After a successful update, lr(t, device) runs only when the int at offset 8240 is
			// non-zero. A non-zero result from lr also ends the loop.
			if (*(int*)((nint)t + 8240) != 0) {
				result = lr(t, device);
				if (result != 0u) {
					return result;
				}
			}
		}
		return 0u;
	}

	/// <summary>
	/// This assigns by moving and not by copying. A heap buffer belonging to _Right ends up owned
	/// by t.
	/// </summary>
	internal static unsafe NativeBlock* AssignString(NativeBlock* t, NativeBlock* _Right) {
		// Self-assignment is skipped. Otherwise kd(t, true, 0u) would run on the same string just
		// before MoveStringFrom reads it.
		if ((nint)t != (nint)_Right) {
			kd(t, true, 0u);
			MoveStringFrom(t, _Right);
		}
		return t;
	}

	/// <summary>
	/// This only forwards to FreeChannelList, so an empty list is left with no buffer at all.
	/// </summary>
	internal static unsafe void ClearChannelList(std.au* t) {
		FreeChannelList(t);
	}

	/// <summary>
	/// This appends *_Val to the vector at t. t is read as three 4-byte pointer words: begin at 0,
	/// end at 4, and end of capacity at 8. The end word moves forward by 4 bytes, one pointer,
	/// after the write.
	/// </summary>
	internal static unsafe void AppendChannel(std.au* t, DanteChannel** _Val) {
		uint end = (uint)(*(int*)((nint)t + 4));
		// This tests whether _Val points into the list's own used range [begin, end). If it does,
		// growing the buffer could move the element being copied.
		bool inside = !((nuint)(nint)_Val >= end) && !((uint)(*(int*)t) > (nuint)(nint)_Val);
		if (inside) {
			// The element's position is kept as an index, not as a pointer, across the call below.
			// Example: begin 0x1000 and _Val 0x1008 give index 2.
			nint index = (nint)_Val - *(int*)t >> 2;
			// A full list is one where end equals end of capacity. In that case nj(t, 1u) is
			// called before the write.
			if ((int)end == *(int*)((nint)t + 8)) {
				nj(t, 1u);
			}
			// The source address is rebuilt from the begin word read after the nj call. With index
			// 2 it is begin + 8, so it follows the element even if that call changed the buffer.
			DanteChannel** source = (DanteChannel**)(index * 4 + *(int*)t);
			DanteChannel** dest = (DanteChannel**)(*(int*)((nint)t + 4));
			if (dest != null) {
				*(int*)dest = *(int*)source;
			}
		} else {
			// When _Val points outside the list, the pointer itself stays valid across the nj
			// call, so it is read directly.
			if ((int)end == *(int*)((nint)t + 8)) {
				nj(t, 1u);
			}
			DanteChannel** dest = (DanteChannel**)(*(int*)((nint)t + 4));
			if (dest != null) {
				*(int*)dest = *(int*)_Val;
			}
		}
		*(int*)((nint)t + 4) = *(int*)((nint)t + 4) + 4;
	}

	/// <summary>
	/// This only forwards to FreeFlowList.
	/// </summary>
	internal static unsafe void ClearFlowList(std.av* t) {
		FreeFlowList(t);
	}

	/// <summary>
	/// This mirrors AppendChannel for DeviceTxFlow pointers. It uses the same three-word layout and
	/// the same index-based handling when _Val points into the list, and it calls nm where
	/// AppendChannel calls nj.
	/// </summary>
	internal static unsafe void AppendTxFlow(std.av* t, DeviceTxFlow** _Val) {
		uint end = (uint)(*(int*)((nint)t + 4));
		bool inside = !((nuint)(nint)_Val >= end) && !((uint)(*(int*)t) > (nuint)(nint)_Val);
		if (inside) {
			nint index = (nint)_Val - *(int*)t >> 2;
			if ((int)end == *(int*)((nint)t + 8)) {
				nm(t, 1u);
			}
			DeviceTxFlow** source = (DeviceTxFlow**)(index * 4 + *(int*)t);
			DeviceTxFlow** dest = (DeviceTxFlow**)(*(int*)((nint)t + 4));
			if (dest != null) {
				*(int*)dest = *(int*)source;
			}
		} else {
			if ((int)end == *(int*)((nint)t + 8)) {
				nm(t, 1u);
			}
			DeviceTxFlow** dest = (DeviceTxFlow**)(*(int*)((nint)t + 4));
			if (dest != null) {
				*(int*)dest = *(int*)_Val;
			}
		}
		*(int*)((nint)t + 4) = *(int*)((nint)t + 4) + 4;
	}

	/// <summary>
	/// This deletes the pointer held in the first word of t.
	/// </summary>
	internal static unsafe void ReleaseNodeBuffer(std.bb* t) {
		delete(*(void**)t);
	}

	/// <summary>
	/// This deletes the pointer held in the first word of t, the same as ReleaseNodeBuffer.
	/// </summary>
	internal static unsafe void ReleaseRawBuffer(std.bc* t) {
		delete(*(void**)t);
	}

	/// <summary>
	/// When the begin word is already 0 nothing happens. Because all three words are zeroed after
	/// the delete, a second call on the same list is also a no-op.
	/// </summary>
	internal static unsafe void FreeChannelList(std.au* t) {
		if (*(int*)t != 0) {
			// Iterators are cut loose before the buffer they refer to is deleted.
			OrphanAllIterators((std._Container_base0*)t);
			delete(*(void**)t);
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// This is the same release as FreeChannelList, applied to a std.av list. It is a no-op when
	/// begin is 0, and all three words are zeroed afterwards.
	/// </summary>
	internal static unsafe void FreeFlowList(std.av* t) {
		if (*(int*)t != 0) {
			OrphanAllIterators((std._Container_base0*)t);
			delete(*(void**)t);
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// This frees every node reachable from _Rootnode. It recurses into the link at offset 8 and
	/// walks the link at offset 0 in a loop, so recursion depth grows only along offset-8 links. A
	/// non-zero byte at offset 13 marks a node where the walk stops.
	/// </summary>
	internal static unsafe void DestroyTree(std.az* t, std.bl* _Rootnode) {
		std.bl* node = _Rootnode;
		// Starting on a node whose stop byte is set returns at once, which also ends each
		// recursive call on an empty branch.
		if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
			do {
				// Example: node A's offset-8 link is a stop node, so this recursion returns at
				// once. node then moves to A's offset-0 link B, A's string and A are freed, and
				// the loop repeats on B.
				DestroyTree(t, *(std.bl**)((nint)node + 8));
				node = *(std.bl**)node;
				// Each node's string starts at offset 16. It is released with kd before the node
				// memory is deleted.
				NativeBlock* value = (NativeBlock*)((nint)_Rootnode + 16);
				kd(value, true, 0u);
				delete((void*)_Rootnode);
				_Rootnode = node;
			} while (*(sbyte*)((nint)node + 13) == 0);
		}
	}

	/// <summary>
	/// Only the node pointer is stored, and _Plist is not kept.
	/// </summary>
	internal static unsafe std.bo* InitTreeIterator(std.bo* t, std.bl* _Pnode, std.bn* _Plist) {
		*(std.bl**)t = _Pnode;
		return t;
	}

	/// <summary>
	/// This is true exactly when os returns a negative value for _Left against _Right.
	/// CompareString makes the same call and returns the raw value.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsStringLess(NativeBlock* _Left, NativeBlock* _Right) {
		sbyte* text;
		// The size of _Right is at offset 16 and its capacity at offset 20.
		uint length = (uint)(*(int*)((nint)_Right + 16));
		// With a capacity of 16 or more, the characters are in a separate buffer whose pointer is
		// at offset 0. Below 16 they are stored inline from offset 0. Example: capacity 15 reads
		// _Right itself, and capacity 31 reads through the pointer.
		if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
			text = *(sbyte**)_Right;
		} else {
			text = (sbyte*)_Right;
		}
		return os(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), text, length) < 0;
	}

	/// <summary>
	/// This returns raw memory for _Count nodes of 44 bytes each, or null when _Count is 0. No node
	/// is initialised here.
	/// </summary>
	internal static unsafe std.bl* AllocateTreeNodes(uint _Count, std.bl* __unnamed001) {
		void* nodes = null;
		if (_Count != 0u) {
			// 97612893 is the largest count for which _Count * 44 still fits in 32 bits: 97612893
			// * 44 = 4294967292, while one more would give 4294967336. Larger counts and a null
			// result from @new both go to ThrowBadAlloc.
			if (97612893u < _Count || (nodes = @new(_Count * 44u)) == null) {
				ThrowBadAlloc();
				return null;
			}
		}
		return (std.bl*)nodes;
	}

	/// <summary>
	/// This copies the pointers in [_First, _Last) to _Dest with memmove, so overlapping ranges are
	/// allowed. It returns the position just past the last copied pointer. Example: three pointers
	/// give 12 bytes, and the result is _Dest + 3.
	/// </summary>
	internal static unsafe DanteChannel** CopyChannels(DanteChannel** _First, DanteChannel** _Last, DanteChannel** _Dest, std.be* __unnamed003, DanteChannel** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005) {
		// The pointer count is the byte distance divided by 4, and it is multiplied back by 4 to
		// get the byte count passed to memmove.
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (DanteChannel**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// This is the same copy as CopyChannels, applied to DeviceTxFlow pointers.
	/// </summary>
	internal static unsafe DeviceTxFlow** CopyTxFlows(DeviceTxFlow** _First, DeviceTxFlow** _Last, DeviceTxFlow** _Dest, std.bh* __unnamed003, DeviceTxFlow** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005) {
		uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
		return (DeviceTxFlow**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}

	/// <summary>
	/// This constructs a copy of source in the memory at _Ptr using the same steps as
	/// CopyConstructString. When _Ptr is null nothing is done. t is not read.
	/// </summary>
	internal static unsafe void ConstructString(std.bu* t, NativeBlock* _Ptr, NativeBlock* source) {
		if (_Ptr != null) {
			*(int*)((nint)_Ptr + 16) = 0;
			*(int*)((nint)_Ptr + 20) = 0;
			kd(_Ptr, false, 0u);
			kb(_Ptr, source, 0u, uint.MaxValue);
		}
	}

	/// <summary>
	/// The size and inline-or-heap rule for _Right are the same as in IsStringLess. The result of
	/// os is returned unchanged.
	/// </summary>
	internal static unsafe int CompareString(NativeBlock* t, NativeBlock* _Right) {
		sbyte* text;
		uint length = (uint)(*(int*)((nint)_Right + 16));
		if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
			text = *(sbyte**)_Right;
		} else {
			text = (sbyte*)_Right;
		}
		return os(t, 0u, (uint)(*(int*)((nint)t + 16)), text, length);
	}

	/// <summary>
	/// This moves _Right's contents into t, whatever t held before. Short inline strings are
	/// copied, while heap strings are taken over by copying the pointer.
	/// </summary>
	internal static unsafe void MoveStringFrom(NativeBlock* t, NativeBlock* _Right) {
		// A capacity below 16 means the characters are inline, so the bytes themselves must be
		// copied.
		if ((uint)(*(int*)((nint)_Right + 20)) < 16u) {
			// Size + 1 bytes are copied, one past the characters. Example: a 5-character inline
			// string copies 6 bytes.
			uint byteCount = (uint)(*(int*)((nint)_Right + 16) + 1);
			if (byteCount != 0u) {
				memmove((void*)t, (void*)_Right, byteCount);
			}
		} else {
			// For a heap string, the buffer pointer moves to t and _Right's pointer word is
			// zeroed, so only one string refers to the buffer.
			if (t != null) {
				*(int*)t = *(int*)_Right;
			}
			*(int*)_Right = 0;
		}
		*(int*)((nint)t + 16) = *(int*)((nint)_Right + 16);
		*(int*)((nint)t + 20) = *(int*)((nint)_Right + 20);
		// _Right's size and capacity are left as they were before this kd(_Right, false, 0u) call.
		kd(_Right, false, 0u);
	}

	/// <summary>
	/// This finds the length of the C string _Ptr by scanning for its terminator, then compares t
	/// against it through os. An empty string gives length 0 without a scan.
	/// </summary>
	internal static unsafe int CompareCString(NativeBlock* t, sbyte* _Ptr) {
		uint length;
		if (*_Ptr == 0) {
			length = 0u;
		} else {
			sbyte* cursor = _Ptr;
			do {
				cursor = cursor + 1;
			} while (*cursor != 0);
			// The length is the distance from the start to the terminator. Example: for "abc" the
			// scan stops at offset 3, so the length is 3.
			length = (uint)(int)((nint)cursor - (nint)_Ptr);
		}
		return os(t, 0u, (uint)(*(int*)((nint)t + 16)), _Ptr, length);
	}

	/// <summary>
	/// This overwrites the size and capacity words without first calling kd(t, true, 0u) as
	/// AssignString does, so it treats t as storage that does not yet hold a string.
	/// </summary>
	internal static unsafe NativeBlock* AssignStringFromCString(NativeBlock* t, sbyte* _Ptr) {
		*(int*)((nint)t + 16) = 0;
		*(int*)((nint)t + 20) = 0;
		kd(t, false, 0u);
		uint length;
		if (*_Ptr == 0) {
			length = 0u;
		} else {
			sbyte* cursor = _Ptr;
			do {
				cursor = cursor + 1;
			} while (*cursor != 0);
			length = (uint)(int)((nint)cursor - (nint)_Ptr);
		}
		// The length is passed explicitly, so the terminator is found once here and not again in
		// kb.
		kb(t, _Ptr, length);
		return t;
	}

	/// <summary>
	/// When t and _Right are the same string nothing happens. Otherwise t gets a copy of _Right
	/// from offset 0 with a count of uint.MaxValue, and _Right is left intact, unlike in
	/// AssignString.
	/// </summary>
	internal static unsafe NativeBlock* AssignStringIfDifferent(NativeBlock* t, NativeBlock* _Right) {
		if ((nint)t != (nint)_Right) {
			kb(t, _Right, 0u, uint.MaxValue);
		}
		return t;
	}

	/// <summary>
	/// This only forwards to FreeVector.
	/// </summary>
	internal static unsafe void ClearVector(std.cm* t) {
		FreeVector(t);
	}

	/// <summary>
	/// This is the same release as FreeChannelList, for a std.cm. It is a no-op when the begin word
	/// is 0 and leaves all three words zeroed.
	/// </summary>
	internal static unsafe void FreeVector(std.cm* t) {
		if (*(int*)t != 0) {
			OrphanAllIterators((std._Container_base0*)t);
			delete(*(void**)t);
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// This returns false only when __native_dllmain_reason is 0 or 1. Example: 1 gives false, 2
	/// gives true, and uint.MaxValue gives true through the first test.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsUnexpectedDllReason() {
		if (__native_dllmain_reason == uint.MaxValue) {
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// This always throws. nestedException may be null, which is what HandleUnloadFailure passes
	/// when the nested throw was a RuntimeWrappedException.
	/// </summary>
	internal static void ThrowNestedLoadError(System.Exception innerException, System.Exception nestedException) {
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// This always throws a b.ModuleLoadException carrying errorMessage.
	/// </summary>
	internal static void ThrowModuleLoadError(string errorMessage) {
		throw new b.ModuleLoadException(errorMessage);
	}

	/// <summary>
	/// This always throws, keeping innerException, which RunGuarded may pass as null.
	/// </summary>
	internal static void ThrowModuleLoadErrorWithInner(string errorMessage, System.Exception innerException) {
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// This adds handler to b.ModuleUninitializer._ModuleUninitializer. RegisterUnloadEvents passes
	/// OnUnloadEvent here.
	/// </summary>
	internal static void RegisterUninitializeHandler(System.EventHandler handler) {
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// This reads the Windows GUID layout: a 4-byte first field at offset 0, 2-byte fields at 4 and
	/// 6, and eight single bytes at offsets 8 to 15, passed in order.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe System.Guid ToGuid(_GUID* guid) {
		return new System.Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	/// <summary>
	/// This always returns 0.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe int KeepAliveCookie(void* cookie) {
		System.GC.KeepAlive((object)2147483647);
		return 0;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so this is true when (pm() and not je) or when (pn() and
	/// not jg and the native startup state is __uninitialized). The state test applies only to the
	/// second branch.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsStartupPending() {
		if (pm() && !je || pn() && !jg && __native_startup_state == __enative_startup_state.__uninitialized) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// This returns jf unchanged.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsRuntimeReady() {
		return jf;
	}

	/// <summary>
	/// This and the Reset methods after it each put one static back to its initial value: 0, false
	/// or b.Progress.State.Uninitialized.
	/// </summary>
	internal static void ResetHandlerCount() {
		HandlerCount = 0;
	}

	internal static void ResetExitGuard() {
		ExitGuard = 0;
	}

	internal static void ResetIsLoaded() {
		IsLoaded = false;
	}

	internal static void ResetDetachProgress() {
		DetachProgress = b.Progress.State.Uninitialized;
	}

	internal static void ResetAttachProgress() {
		AttachProgress = b.Progress.State.Uninitialized;
	}

	internal static void ResetUnloadProgress() {
		UnloadProgress = b.Progress.State.Uninitialized;
	}

	internal static void ResetShutdownProgress() {
		ShutdownProgress = b.Progress.State.Uninitialized;
	}

	/// <summary>
	/// The failure message is stored in t's GC handle before pq() runs. If pq() throws inside
	/// RunGuarded, this message is what the resulting b.ModuleLoadException reports.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe void SetAppDomainInitError(b.LanguageSupport* t) {
		SetHandleTarget((cr*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		pq();
	}

	/// <summary>
	/// The message is set first, as in SetAppDomainInitError, so a failure while registering
	/// OnUnloadEvent is reported with this text.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* t) {
		SetHandleTarget((cr*)t, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUninitializeHandler(OnUnloadEvent);
	}

	[System.Security.SecurityCritical]
	internal static void RunAppExitCallback() {
		_app_exit_callback();
	}

	/// <summary>
	/// This always returns 0 and ignores cookie. _exit_callback runs first, and then je is cleared.
	/// If jk is set, _cexit runs, the native startup state returns to __uninitialized, and jk is
	/// cleared. jg is cleared last.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe int OnExitCallback(void* cookie) {
		_exit_callback();
		je = false;
		if (jk) {
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			jk = false;
		}
		jg = false;
		return 0;
	}

	/// <summary>
	/// This acts at most once, and only when HandlerCount is non-zero. PrePrepareMethod and the
	/// ReliabilityContract let it run inside a constrained execution region.
	/// </summary>
	[System.Runtime.ConstrainedExecution.PrePrepareMethod]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static void OnUnloadEvent(object source, System.EventArgs arguments) {
		// Interlocked.Exchange returns the previous value, so only the caller that finds ExitGuard
		// at 0 goes on, and repeated or concurrent events do nothing.
		if (HandlerCount != 0 && System.Threading.Interlocked.Exchange(ref ExitGuard, 1) == 0) {
			// Decrement returns the new value. Example: jh at 1 becomes 0, so qh() runs after the
			// exit callback, while jh at 2 becomes 1 and qh() is skipped.
			bool lastReference = System.Threading.Interlocked.Decrement(ref jh) == 0;
			RunAppExitCallback();
			if (lastReference) {
				qh();
			}
		}
	}

	/// <summary>
	/// This undoes the jh increment made in RunGuarded, in the same order as OnUnloadEvent but
	/// without the HandlerCount and ExitGuard checks. A failure during that undo is rethrown
	/// through ThrowNestedLoadError together with the original innerException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[System.Security.SecurityCritical]
	internal static unsafe void HandleUnloadFailure(b.LanguageSupport* t, System.Exception innerException) {
		try {
			bool lastReference = System.Threading.Interlocked.Decrement(ref jh) == 0;
			RunAppExitCallback();
			if (lastReference) {
				qh();
			}
		} catch (System.Exception ex) {
			// A RuntimeWrappedException stands for a thrown object that was not an Exception, and
			// it is reported as a null nested exception.
			ThrowNestedLoadError(innerException, ex is System.Runtime.CompilerServices.RuntimeWrappedException ? null : ex);
		}
	}

	/// <summary>
	/// This allocates the GC handle in the first word of t and returns t.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe b.LanguageSupport* InitGcHandle(b.LanguageSupport* t) {
		AllocateGcHandle((cr*)t);
		return t;
	}

	/// <summary>
	/// This frees the handle in the first word of t by calling FreeGcHandle.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe void FreeGcHandleOwner(b.LanguageSupport* t) {
		FreeGcHandle((cr*)t);
	}

	/// <summary>
	/// This runs qe(t) under a load-failure handler. flag is true exactly when jh has been
	/// incremented, and only in that case does the catch call HandleUnloadFailure to balance the
	/// count before throwing b.ModuleLoadException.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	internal static unsafe void RunGuarded(b.LanguageSupport* t) {
		bool flag = false;
		// PrepareConstrainedRegions prepares the try/catch/finally that follows as a constrained
		// execution region before it is entered.
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try {
			SetHandleTarget((cr*)t, "The C++ module failed to load.\n");
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			// The empty try exists so that the increment and the flag are set inside a finally,
			// which a thread abort cannot interrupt. That keeps the two in step.
			try {
			} finally {
				System.Threading.Interlocked.Increment(ref jh);
				flag = true;
			}
			qe(t);
		} catch (System.Exception ex) {
			// A RuntimeWrappedException is replaced by null, as in HandleUnloadFailure.
			System.Exception loadException = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? null : ex;
			if (flag) {
				HandleUnloadFailure(t, loadException);
			}
			// The message is whatever t's handle holds at the time of failure, that is, the last
			// one SetHandleTarget stored on t. It may not be the text set at the start of this
			// method.
			ThrowModuleLoadErrorWithInner(GetHandleTarget((cr*)t), loadException);
		}
	}

	/// <summary>
	/// GCHandle.Alloc(null) makes a normal handle with no target yet. Its IntPtr is stored as a
	/// 32-bit int in the first word of t, where the other handle methods read it back.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	internal static unsafe cr* AllocateGcHandle(cr* t) {
		System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)t = (int)ptr.ToPointer();
		return t;
	}

	/// <summary>
	/// t must hold a live handle. After this call the word is 0, and a second call would fail,
	/// because converting IntPtr.Zero to a GCHandle throws InvalidOperationException.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(cr* t) {
		System.IntPtr intPtr = new System.IntPtr(*(int*)t);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Free();
		*(int*)t = 0;
	}

	/// <summary>
	/// This replaces the handle's target with message and returns t, so GetHandleTarget later
	/// returns this string.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe cr* SetHandleTarget(cr* t, string message) {
		System.IntPtr intPtr = new System.IntPtr(*(int*)t);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		gCHandle.Target = message;
		return t;
	}

	/// <summary>
	/// The target is cast to string, so any non-string target would throw InvalidCastException. A
	/// null target returns null.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe string GetHandleTarget(cr* t) {
		System.IntPtr intPtr = new System.IntPtr(*(int*)t);
		System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// This returns a boxed GCHandle rebuilt from AppDomainHandle, or null when no handle is
	/// stored.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe System.ValueType GetHandleValue() {
		if (AppDomainHandle != null) {
			return System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(AppDomainHandle));
		}
		return null;
	}

	/// <summary>
	/// AppDomainHandle is cleared before value is handed to qt.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void SetHandleValue(object value) {
		AppDomainHandle = null;
		qt(value);
	}

	/// <summary>
	/// This is true whenever qu() returns a non-null object.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecuritySafeCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasLockObject() {
		if (qu() == null) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// This creates a lock object on first use and counts nesting. Example: with no lock object the
	/// depth goes from 0 to 1, and a second call makes it 2.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static void EnterLockScope() {
		if (!HasLockObject()) {
			SetHandleValue(new object());
			LockDepth = 0;
		}
		LockDepth = LockDepth + 1;
	}

	/// <summary>
	/// Example: a depth of 2 drops to 1 and nothing else happens, while a depth of 1 drops to 0 and
	/// qv() runs.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void ExitLockScope() {
		LockDepth = LockDepth - 1;
		if (LockDepth == 0) {
			qv();
		}
	}

	/// <summary>
	/// Monitor.Enter throws ArgumentNullException if qu() is null, which is why TryEnterLock checks
	/// HasLockObject first.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void MonitorEnterLock() {
		System.Threading.Monitor.Enter(qu());
	}

	/// <summary>
	/// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
	/// lock, so calls here must match earlier enters.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void MonitorExitLock() {
		System.Threading.Monitor.Exit(qu());
	}

	/// <summary>
	/// This returns false without locking when no lock object exists. A true result must be matched
	/// by a TryExitLock, as _atexit_helper does in its finally.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryEnterLock() {
		bool flag = false;
		if (HasLockObject()) {
			MonitorEnterLock();
			flag = true;
		}
		return flag;
	}

	/// <summary>
	/// This returns false without unlocking when no lock object exists.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryExitLock() {
		bool result = false;
		if (HasLockObject()) {
			MonitorExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// EnterLockScope always leaves a lock object in place, unless qu() does not return the object
	/// that SetHandleValue handed to qt.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool BeginLockScope() {
		EnterLockScope();
		return HasLockObject();
	}

	/// <summary>
	/// Each BeginLockScope must be matched by one call here to bring LockDepth back to 0.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.Security.SecurityCritical]
	internal static void EndLockScope() {
		ExitLockScope();
	}

	/// <summary>
	/// The bits of methodToken are read as a metadata method token of this module. The resolved
	/// method's native entry point is returned as a function pointer. ResolveMethodHandle throws if
	/// the value is not a valid method token of this module.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) {
		System.ModuleHandle module = GetThisModuleHandle();
		System.RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
		System.IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}

	/// <summary>
	/// This returns the handle of the module that declares b.ThisModule, which is the module
	/// ResolveMethodPointer resolves tokens against.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle GetThisModuleHandle() {
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// This appends func to an exit list whose begin and end pointers are stored encoded. The list
	/// grows when it is full. It returns 0 on success and -1 when func is null, when no lock object
	/// exists, or when memory runs out.
	/// </summary>
	[System.Security.SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e) {
		// A null func is rejected before any lock is taken.
		if (func == null) {
			return -1;
		}
		delegate*<void> registered = null;
		// Without a lock object nothing is registered and the method falls through to -1.
		if (TryEnterLock()) {
			try {
				try {
					delegate*<void>* begin = (delegate*<void>*)DecodePointer(*(void**)__ponexitbegin_e);
					delegate*<void>* end = (delegate*<void>*)DecodePointer(*(void**)__ponexitend_e);
					// Each entry is 4 bytes, so usedBytes / 4 is the number of entries already
					// registered.
					int usedBytes = (int)((nint)end - (nint)begin);
					// This is true when the list is full. Example: size 32 with 32 entries used
					// gives 31 < 32, so it grows. With 31 used it gives 31 < 31, which is false.
					if ((uint)(*__pexit_list_size - 1) < ((uint)usedBytes >> 2)) {
						try {
							// Growth is the current byte size capped at 2048 bytes. Example: 32
							// entries are 128 bytes, so 128 bytes are added for 256 in total.
							uint byteSize = *__pexit_list_size * 4;
							uint growth;
							if (byteSize < 2048u) {
								growth = byteSize;
							} else {
								growth = 2048u;
							}
							System.IntPtr grown = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr((void*)begin), new System.IntPtr((int)(byteSize + growth)));
							// end is rebuilt from the new base plus the old used byte count,
							// because the reallocation may move the block.
							end = (delegate*<void>*)((nint)grown.ToPointer() + usedBytes);
							begin = (delegate*<void>*)grown.ToPointer();
							uint count = *__pexit_list_size;
							uint added;
							// The entry count grows by at most 512, which matches the 2048-byte
							// cap. Example: 32 becomes 64.
							if (512u < count) {
								added = 512u;
							} else {
								added = count;
							}
							*__pexit_list_size = count + added;
						} catch (System.OutOfMemoryException) {
							// If the larger growth runs out of memory, a second try adds only 16
							// bytes, which is 4 entries. If that also fails, the outer catch
							// leaves registered null.
							System.IntPtr grown = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr((void*)begin), new System.IntPtr((int)(*__pexit_list_size * 4 + 16)));
							// This is the same rebasing as above: new base - old base + old end
							// gives new base + used bytes.
							end = (delegate*<void>*)((nint)grown.ToPointer() - (nint)begin + (nint)end);
							begin = (delegate*<void>*)grown.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4;
						}
					}
					*end = func;
					end = (delegate*<void>*)((nint)end + 4);
					// registered is set only after the store succeeds, so any earlier
					// OutOfMemoryException still leads to -1.
					registered = func;
					*(void**)__ponexitbegin_e = EncodePointer((void*)begin);
					*(void**)__ponexitend_e = EncodePointer((void*)end);
				} catch (System.OutOfMemoryException) {
				}
			} finally {
				// This runs even after an exception, balancing the successful TryEnterLock.
				TryExitLock();
			}
			if (registered != null) {
				return 0;
			}
		}
		return -1;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_m() {
		int result = 0;
		if (BeginLockScope() == true) {
			jp = (delegate*<void>*)EncodePointer(System.Runtime.InteropServices.Marshal.AllocHGlobal(32 * 4).ToPointer());
			jq = jp;
			jo = 32u;
			result = 1;
		}
		return result;
	}

	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain() {
		if (BeginLockScope() == true) {
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(System.Runtime.InteropServices.Marshal.AllocHGlobal(32 * 4).ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}
}
