using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[assembly: InternalsVisibleTo("Module1.Tests")]

unsafe partial class Module1
{
    // The default domain has run the per-process initializers.
    [FixedAddressValueType]
    internal static bool vk;
    // The default domain has loaded the module.
    [FixedAddressValueType]
    internal static bool vl;
    // The native runtime is initialized.
    [FixedAddressValueType]
    internal static bool vm;
    // The domains that finished initializing.
    [FixedAddressValueType]
    internal static int vn;
    // This domain started the native runtime, so its unload shuts it down.
    [FixedAddressValueType]
    internal static bool vq;
    // The module exit list: its capacity in entries, then its begin and end, both encoded.
    [FixedAddressValueType]
    internal static uint vu;
    [FixedAddressValueType]
    internal static void* vv;
    [FixedAddressValueType]
    internal static void* vw;
    // uint.MaxValue: the code does not run inside DllMain.
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// What the module's constructor does: the staged load with its error handle, which is freed
    /// after. Then the C runtime's start runs the application.
    /// </summary>
    [STAThread]
    internal static int Main()
    {
        b.LanguageSupport languageSupport;
        LanguageSupportConstruct(&languageSupport);
        try
        {
            LanguageSupportInitialize(&languageSupport);
        }
        finally
        {
            LanguageSupportDestroy(&languageSupport);
        }
        return (int)_wWinMainCRTStartup();
    }

    /// <summary>
    /// The staged load. Each stage first stores its message in the error handle, so a failure is
    /// reported with the message of the last stage reached.
    /// </summary>
    [SecurityCritical]
    internal static void aih(b.LanguageSupport* pLangSupport)
    {
        ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load during vtable initialization.\n");
        vtablesInitState = b.Progress.State.@__started;
        InitializeProgramTables();
        vtablesInitState = b.Progress.State.@__completed;
        InitializeDefaultAppDomain(pLangSupport);
        ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load during native initialization.\n");
        nativeInitState = b.Progress.State.@__started;
        // 33 and 31 are the runtime errors R6033 (managed code inside DllMain) and R6031 (the
        // C runtime initialized twice).
        if (!IsSafeForManagedCode())
        {
            _amsg_exit(33);
        }
        if (__native_startup_state == __enative_startup_state.@__initializing)
        {
            _amsg_exit(31);
        }
        else if (__native_startup_state == __enative_startup_state.@__uninitialized)
        {
            __native_startup_state = __enative_startup_state.@__initialized;
            vq = true;
        }
        vm = true;
        isNativeInitialized = true;
        nativeInitState = b.Progress.State.@__completed;
        ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load during process initialization.\n");
        perProcessInitState = b.Progress.State.@__started;
        _initatexit_m();
        InitializeTheApp();
        vk = true;
        perProcessInitState = b.Progress.State.@__completed;
        ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load during appdomain initialization.\n");
        perAppDomainInitState = b.Progress.State.@__started;
        _initatexit_app_domain();
        perAppDomainInitState = b.Progress.State.@__completed;
        RegisterDomainUnload(pLangSupport);
        moduleInitialized = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDefaultDomain()
    {
        return AppDomain.CurrentDomain.IsDefaultAppDomain();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNonDefaultDomain()
    {
        return !IsDefaultDomain();
    }

    /// <summary>
    /// Loads the module in the default domain. Here the load runs in it, so the callback only
    /// stands for that load.
    /// </summary>
    [SecurityCritical]
    internal static void aht()
    {
        if (IsInitializationNeeded())
        {
            NoOpDomainCallback(null);
        }
        vl = true;
    }

    // The last domain's cleanup: the default domain's uninitialization, once it was loaded.
    [SecurityCritical]
    internal static void aik()
    {
        if (IsDefaultDomainInitialized())
        {
            UninitializeDefaultDomain(null);
        }
    }

    // Keeps the lock object in lockHandle as the value of a GCHandle.
    [SecurityCritical]
    internal static void aix(object value)
    {
        lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    // The lock object, or null when there is none.
    [SecurityCritical]
    internal static object aiy()
    {
        ValueType handle = GetLockHandle();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    // Frees the lock object's handle.
    [SecurityCritical]
    internal static void aiz()
    {
        ValueType handle = GetLockHandle();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            lockHandle = null;
        }
    }

    // Appends func to the module exit list.
    [SecurityCritical]
    internal static int _atexit_m(delegate*<void> func)
    {
        fixed (uint* size = &vu)
        fixed (void** end = &vw)
        fixed (void** begin = &vv)
        {
            return _atexit_helper(func, size, end, begin);
        }
    }

    [SecurityCritical]
    internal static void _exit_callback()
    {
        RunExitList(ref vu, ref vv, ref vw);
    }

    [SecurityCritical]
    internal static void _app_exit_callback()
    {
        RunExitList(ref __exit_list_size_app_domain, ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Runs an exit list from its last entry to its first, then frees it, leaves it empty and
    /// releases the lock reference its initialization took. A list that was never made (capacity
    /// 0) is left alone.
    /// </summary>
    [SecurityCritical]
    internal static void RunExitList(ref uint size, ref void* encodedBegin, ref void* encodedEnd)
    {
        if (size == 0)
        {
            return;
        }
        void** begin = (void**)DecodePointer(encodedBegin);
        void** end = (void**)DecodePointer(encodedEnd);
        try
        {
            while (end > begin)
            {
                end = end - 1;
                ((delegate*<void>)*end)();
            }
        }
        finally
        {
            Marshal.FreeHGlobal(new IntPtr(begin));
            encodedBegin = EncodePointer(null);
            encodedEnd = encodedBegin;
            size = 0;
            UninitializeLock();
        }
    }

    // Runs the delete on an object whose construction threw.
    [SecurityCritical]
    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> pDtor, void* pThis)
    {
        pDtor(pThis);
    }
}
