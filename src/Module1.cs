using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

unsafe partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for its whole
    /// lifetime, so an address taken with &amp; or handed to native code stays valid. unloadHandled
    /// is swapped to 1 by DomainUnload with Interlocked.Exchange, so only the first unload event
    /// that finds it at 0 runs the unload work; ResetUnloadHandled puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadHandled;
    /// <summary>
    /// Progress marker of type b.Progress.State; in the code shown only ResetVtablesState writes
    /// it, setting it to __never_called.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State vtablesInitState;
    /// <summary>
    /// Only ResetNativeInitialized touches this here, clearing it to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isNativeInitialized;
    /// <summary>
    /// Progress marker for native start-up; ResetNativeState returns it to __never_called.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State nativeInitState;
    /// <summary>
    /// DomainUnload skips all of its work while this is 0; ResetModuleInitialized sets it back to
    /// 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int moduleInitialized;
    /// <summary>
    /// Per-domain progress marker, returned to __never_called by ResetPerAppDomainState.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State perAppDomainInitState;
    /// <summary>
    /// Per-process progress marker, returned to __never_called by ResetPerProcessState.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State perProcessInitState;
    /// <summary>
    /// Capacity, in entries, of the per-domain on-exit table. _initatexit_app_domain sets it to 32
    /// to match its 128-byte block of 4-byte entries, and _atexit_helper raises whatever count it
    /// is handed when the table fills.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-domain on-exit table, stored only in EncodePointer form; every reader has
    /// to pass it through DecodePointer before using it, as _atexit_helper does.
    /// </summary>
    [FixedAddressValueType]
    internal static void* __onexitbegin_app_domain;
    /// <summary>
    /// Encoded one-past-the-last pointer of the per-domain table; _initatexit_app_domain makes it
    /// equal to the begin pointer, which is how an empty table looks.
    /// </summary>
    [FixedAddressValueType]
    internal static void* __onexitend_app_domain;
    /// <summary>
    /// Raw pointer form of a GCHandle for the lock object. GetLockHandle turns a non-null value
    /// back into a GCHandle, and SetLockObject clears it to null before calling aix with the new
    /// object.
    /// </summary>
    [FixedAddressValueType]
    internal static void* lockHandle;
    /// <summary>
    /// Number of InitializeLock calls not yet matched by UninitializeLock. AddLockReference resets
    /// it to 0 whenever it creates a fresh lock object, and ReleaseLockReference calls aiz once it
    /// falls back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Reverses EncodePointer. _atexit_helper decodes the stored begin and end pointers before it
    /// subtracts them or writes through them.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* DecodePointer(void* Ptr);

    /// <summary>
    /// Every write of an on-exit begin or end pointer goes through this and every read through
    /// DecodePointer, so a raw pointer stored in one of those fields would decode to a wrong
    /// address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void* EncodePointer(void* Ptr);

    [DllImport("winhost")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [STAThread]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint _wWinMainCRTStartup();

    /// <summary>
    /// Each winhost import from here on sets SetLastError, so Marshal.GetLastWin32Error afterwards
    /// reports the error the call left. ThisCall imports take the native object as their first
    /// argument, which acts as the C++ this, and the *Construct imports take already allocated
    /// memory there. This overload takes the dialog template as a char*; the managed DialogCreate
    /// overload builds that pointer from a numeric ID.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DialogCreate(CDialog* p0, char* p1, CWnd* p2);

    /// <summary>
    /// WndEnable and WndDisable call this with the HWND read from slot 8 of a window object and a
    /// flag of 1 or 0.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int EnableWindow(HWND__* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FillSolidRect(CDC* p0, tagRECT* p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetClientRect(HWND__* p0, tagRECT* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndDestroyWindow(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HBRUSH__* DialogExOnCtlColor(CDialogEx* p0, CDC* p1, CWnd* p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CContextMenuManager* GetContextMenuManager(CWinAppEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ContextMenuAddMenu(CContextMenuManager* p0, char* p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringLoad(ATL.an* p0, uint p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DialogOnInitDialog(CDialog* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DialogImplDestroy(CDialogImpl* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DialogDestroy(CDialog* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GdiObjectAttach(CGdiObject* p0, void* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HBRUSH__* CreateSolidBrush(uint p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GdiObjectDeleteObject(CGdiObject* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxDetectRethrow(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// This overload takes message text; the one with a uint first parameter takes a resource ID,
    /// and C# picks between them by argument type, so a non-negative integer constant selects the
    /// ID form.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int AfxMessageBox(char* p0, uint p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern char* SimpleStringGetString(ATL.av* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CDialogEx* DialogExConstruct(CDialogEx* p0, uint p1, CWnd* p2);

    /// <summary>
    /// AppExitInstance calls this last and returns its result as the application's exit value.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinAppExExitInstance(CWinAppEx* p0);

    /// <summary>
    /// AppExitInstance passes it the int in slot 76 of the app object, reinterpreted as uint.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void GdiplusShutdown(uint p0);

    /// <summary>
    /// AppExitInstance calls this with 0 before it shuts GDI+ down.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxOleTerm(int p0);

    /// <summary>
    /// WaitDlgShow calls this right after showing the dialog so it is painted before control
    /// returns.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int UpdateWindow(HWND__* p0);

    /// <summary>
    /// WaitDlgShow passes 5 when showing and 0 when hiding.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndShowWindow(CWnd* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ProcessShellCommand(CWinApp* p0, CCommandLineInfo* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ParseCommandLine(CWinApp* p0, CCommandLineInfo* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CommandLineInfoDestroy(CCommandLineInfo* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CCommandLineInfo* CommandLineInfoConstruct(CCommandLineInfo* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AddDocTemplate(CWinApp* p0, CDocTemplate* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CSingleDocTemplate* SingleDocTemplateConstruct(CSingleDocTemplate* p0, uint p1, CRuntimeClass* p2, CRuntimeClass* p3, CRuntimeClass* p4);

    /// <summary>
    /// Raw native allocator. The Create*Object factories call it with the object's byte size and
    /// treat a null result as "no object", returning null without running any constructor.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* @new(uint p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* ToolTipCtrlClass();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CTooltipManager* GetTooltipManager(CWinAppEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetTooltipParams(CTooltipManager* p0, uint p1, CRuntimeClass* p2, CMFCToolTipInfo* p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InitContextMenuManager(CWinAppEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InitKeyboardManager(CWinAppEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InitTooltipManager(CWinAppEx* p0);

    /// <summary>
    /// Standard GDI+ start-up; the first parameter receives the token that GdiplusShutdown later
    /// takes.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdiplusStartup(uint* p0, Gdiplus.GdiplusStartupInput* p1, Gdiplus.GdiplusStartupOutput* p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void LoadStdProfileSettings(CWinApp* p0, uint p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetRegistryKey(CWinApp* p0, char* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinAppOnIdle(CWinApp* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxEnableControlContainer(COccManager* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int AfxMessageBox(uint p0, uint p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int AfxOleInit();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinAppInitInstance(CWinApp* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InitCommonControlsEx(tagINITCOMMONCONTROLSEX* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FreeMemory(void* p0);

    /// <summary>
    /// Native delete; DeleteMemory wraps it so its address can be passed as a delegate*&lt;void*,
    /// void&gt; for unwinding.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void delete(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetAppID(CWinApp* p0, char* p1);

    /// <summary>
    /// AppDestroy runs this on the app object to tear it down.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WinAppExDestroy(CWinAppEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CWinAppEx* WinAppExConstruct(CWinAppEx* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringConstruct(ATL.an* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void StringDestroy(ATL.an* p0);

    /// <summary>
    /// The char is marshaled as UnmanagedType.U2, a 2-byte unsigned value, which matches one wide
    /// character.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringReverseFind(ATL.an* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringLeft(ATL.an* p0, ATL.an* p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ExceptionDelete(CException* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DocumentSaveModified(CDocument* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetExitCodeThread(void* p0, uint* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringAssign(ATL.an* p0, ATL.an* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringConstruct(ATL.an* p0, char* p1);

    /// <summary>
    /// DocOnNewDocument calls this and turns any nonzero result into 1.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DocumentOnNewDocument(CDocument* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DocumentDestroy(CDocument* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CDocument* DocumentConstruct(CDocument* p0);

    /// <summary>
    /// The *Class imports return native CRuntimeClass descriptors; the managed *RuntimeClass
    /// methods further down only forward to them.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* DocumentClass();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringAssign(ATL.an* p0, char* p1);

    /// <summary>
    /// DocumentAddRef passes the address of slot 1 of a document interface object; the Win32
    /// function returns the value after the increment.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InterlockedIncrement(int* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InterlockedDecrement(int* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringFind(ATL.an* p0, char* p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringAppend(ATL.an* p0, char* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringMid(ATL.an* p0, ATL.an* p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringRight(ATL.an* p0, ATL.an* p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndAccHitTest(CWnd* p0, int p1, int p2, tagVARIANT* p3);

    /// <summary>
    /// Here the VARIANT comes second and by value, while FormViewAccLocation receives it last, so
    /// the forwarder reorders its arguments.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndAccLocation(CWnd* p0, tagVARIANT p1, int* p2, int* p3, int* p4, int* p5);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndGetAccName(CWnd* p0, tagVARIANT p1, char** p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndGetAccChild(CWnd* p0, tagVARIANT p1, IDispatch** p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndGetAccChildCount(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FormViewPreTranslateMessage(CFormView* p0, tagMSG* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PtInRect(tagRECT* p0, tagPOINT p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetCursorPos(tagPOINT* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndScreenToClient(CWnd* p0, tagRECT* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ToolTipUpdateTipText(CToolTipCtrl* p0, char* p1, CWnd* p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int _localtime64_s(tm* p0, long* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _time64(long* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringCompare(ATL.an* p0, char* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint ResumeThread(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndIsDlgButtonChecked(CWnd* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ListBoxGetText(CListBox* p0, int p1, ATL.an* p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringCompareNoCase(ATL.an* p0, char* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CmdTargetBeginWaitCursor(CCmdTarget* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CmdTargetEndWaitCursor(CCmdTarget* p0);

    /// <summary>
    /// AfxGetApp reads int 1 of the block this returns.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern AFX_MODULE_STATE* AfxGetModuleState();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* FileDialogGetPathName(CFileDialog* p0, ATL.an* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FileDialogDoModal(CFileDialog* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern tagOFNW* FileDialogGetOFN(CFileDialog* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FolderPickerDestroy(CFolderPickerDialog* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CFolderPickerDialog* FolderPickerConstruct(CFolderPickerDialog* p0, char* p1, uint p2, CWnd* p3, uint p4, int p5);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndGetWindowText(CWnd* p0, ATL.an* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int RemoveDirectoryW(char* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FileFindClose(CFileFind* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DeleteFileW(char* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* FileFindGetFilePath(CFileFind* p0, ATL.an* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FileFindIsDots(CFileFind* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FileFindNext(CFileFind* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FileFindFindFile(CFileFind* p0, char* p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowInvalidArgException();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FileFindDestroy(CFileFind* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CFileFind* FileFindConstruct(CFileFind* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PathIsDirectoryW(char* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PathFileExistsW(char* p0);

    /// <summary>
    /// StringArrayAdd calls this with the current element count as the index, which appends.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void StringArraySetAtGrow(CStringArray* p0, int p1, ATL.an* p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HBRUSH__* WndOnCtlColor(CWnd* p0, CDC* p1, CWnd* p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int EditCreate(CEdit* p0, uint p1, tagRECT* p2, CWnd* p3, uint p4);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndModifyStyle(CWnd* p0, uint p1, uint p2, uint p3);

    /// <summary>
    /// MaskEditOnSetFocus sends two messages through this to its own edit window.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CWnd* WndSetFocus(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndDestroy(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseDC(HWND__* p0, HDC__* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetDeviceCaps(HDC__* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HDC__* GetDC(HWND__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ClientToScreen(HWND__* p0, tagPOINT* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ToolTipAddTool(CToolTipCtrl* p0, CWnd* p1, char* p2, tagRECT* p3, uint p4);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CWnd* WndFromHandle(HWND__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HWND__* GetParent(HWND__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndSetWindowText(CWnd* p0, char* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ScrollViewSetScrollSizes(CScrollView* p0, int p1, tagSIZE p2, tagSIZE* p3, tagSIZE* p4);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ScrollViewResizeParentToFit(CScrollView* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CFrameWnd* WndGetParentFrame(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FormViewOnInitialUpdate(CFormView* p0);

    /// <summary>
    /// ViewPreCreateWindow calls this CView-level function directly.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ViewBasePreCreateWindow(CView* p0, tagCREATESTRUCTW* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ListBoxResetContent(CListBox* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void StaticDestroy(CStatic* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FontCreatePointFont(CFont* p0, int p1, char* p2, CDC* p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ToolTipDestroy(CToolTipCtrl* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CToolTipCtrl* ToolTipConstruct(CToolTipCtrl* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FormViewDestroy(CFormView* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CFormView* FormViewConstruct(CFormView* p0, uint p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* FormViewClass();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void StringArraySetSize(CStringArray* p0, int p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SimpleStringGetLength(ATL.av* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void StringArrayDestroy(CStringArray* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CStringArray* StringArrayConstruct(CStringArray* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.av* SimpleStringConstruct(ATL.av* p0, ATL.IAtlStringMgr* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.IAtlStringMgr* AfxGetStringManager();

    /// <summary>
    /// ThrowHResult calls this for the one HRESULT value it singles out.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    /// <summary>
    /// ThrowHResult passes any HRESULT here.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SimpleStringDestroy(ATL.av* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringConstruct(ATL.an* p0, ATL.an* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipCreateBitmapFromStreamICM(IStream* p0, Gdiplus.GpBitmap** p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipCreateBitmapFromStream(IStream* p0, Gdiplus.GpBitmap** p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int CreateStreamOnHGlobal(void* p0, int p1, IStream** p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GlobalUnlock(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* GlobalLock(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* GlobalFree(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* GlobalAlloc(uint p0, uint p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* LockResource(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int RedrawWindow(HWND__* p0, tagRECT* p1, HRGN__* p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HINSTANCE__* GetModuleHandleW(char* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipCreateBitmapFromResource(HINSTANCE__* p0, char* p1, Gdiplus.GpBitmap** p2);

    /// <summary>
    /// The GdiButton focus and click handlers call this with a null rectangle and 0, so the whole
    /// client area is marked for repaint without erasing the background.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

    /// <summary>
    /// Runs the default handling of the current message; the GdiButton mouse handlers and
    /// MaskEditOnSize call it so normal control behavior still happens.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndDefault(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int TrackMouseEvent(tagTRACKMOUSEEVENT* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DcDeleteDC(CDC* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int BitBlt(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, uint p8);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int AlphaBlend(HDC__* p0, int p1, int p2, int p3, int p4, HDC__* p5, int p6, int p7, int p8, int p9, _BLENDFUNCTION p10);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint DcSetTextColor(CDC* p0, uint p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DcSetBkMode(CDC* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipDrawImageRect(Gdiplus.GpGraphics* p0, Gdiplus.GpImage* p1, float p2, float p3, float p4, float p5);

    /// <summary>
    /// GraphicsDestroy passes the native graphics pointer kept in slot 0 of a Graphics wrapper.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipDeleteGraphics(Gdiplus.GpGraphics* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipCreateFromHDC(HDC__* p0, Gdiplus.GpGraphics** p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CGdiObject* SelectGdiObject(HDC__* p0, void* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HBITMAP__* CreateCompatibleBitmap(HDC__* p0, int p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DcAttach(CDC* p0, HDC__* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HDC__* CreateCompatibleDC(HDC__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DcDestroy(CDC* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CDC* DcConstruct(CDC* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CGdiObject* GdiObjectFromHandle(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CFont* DcSelectFont(CDC* p0, CFont* p1);

    /// <summary>
    /// GdiButtonDrawItem uses the result to pick the disabled image.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndIsWindowEnabled(CWnd* p0);

    /// <summary>
    /// Maps a raw HDC to a native CDC object; GdiButtonDrawItem uses it on the device context
    /// inside the draw-item data.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CDC* DcFromHandle(HDC__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipCloneImage(Gdiplus.GpImage* p0, Gdiplus.GpImage** p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* GdipAlloc(uint p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipDisposeImage(Gdiplus.GpImage* p0);

    /// <summary>
    /// GdiplusFree forwards to this.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void GdipFree(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ButtonDestroy(CButton* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* ButtonClass();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* AllocArray(uint p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint DragQueryFileW(HDROP__* p0, uint p1, char* p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* ListBoxClass();

    /// <summary>
    /// FrameWndExOnShowCustomizePane calls this on the frame-implementation object embedded at int
    /// 73 of the frame.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FrameImplOnShowCustomizePane(CFrameImpl* p0, CMFCPopupMenu* p1, uint p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinAppExGetInt(CWinAppEx* p0, char* p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerOffice2007Class();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetOffice2007Style(CMFCVisualManagerOffice2007.Style p0, char* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass1();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass2();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass3();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass4();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass5();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass6();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* VisualManagerClass7();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetDefaultVisualManager(CRuntimeClass* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FrameWndExOnToolbarCreateNew(CFrameWndEx* p0, uint p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CMFCToolBarsCustomizeDialog* CustomizeDialogConstruct(CMFCToolBarsCustomizeDialog* p0, CFrameWnd* p1, int p2, uint p3, CList* p4);

    /// <summary>
    /// MainFramePreCreateWindow calls this first and stops with 0 if it fails.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FrameWndExPreCreateWindow(CFrameWndEx* p0, tagCREATESTRUCTW* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetDockingMode(AFX_DOCK_TYPE p0, AFX_SMARTDOCK_THEME p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ToolBarEnableCustomizeButton(CMFCToolBar* p0, int p1, int p2, ATL.an* p3, int p4);

    /// <summary>
    /// MainFrameOnCreate compares this result against -1.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int FrameWndExOnCreate(CFrameWndEx* p0, tagCREATESTRUCTW* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WinAppExWriteInt(CWinAppEx* p0, char* p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ToolBarDestroy(CMFCToolBar* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CMFCToolBar* ToolBarConstruct(CMFCToolBar* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void MenuBarDestroy(CMFCMenuBar* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CMFCMenuBar* MenuBarConstruct(CMFCMenuBar* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void FrameWndExDestroy(CFrameWndEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CFrameWndEx* FrameWndExConstruct(CFrameWndEx* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* FrameWndExClass();

    /// <summary>
    /// The return value is marshaled as UnmanagedType.U2, a 2-byte unsigned value read back as one
    /// char.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static extern char SimpleStringGetAt(ATL.av* p0, int p1);

    /// <summary>
    /// Builds a string from a character and an int count; the char again travels as
    /// UnmanagedType.U2.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringConstruct(ATL.an* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringDelete(ATL.an* p0, int p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringInsert(ATL.an* p0, int p1, [MarshalAs(UnmanagedType.U2)] char p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int StringFind(ATL.an* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringTrimRight(ATL.an* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringTrimLeft(ATL.an* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringTrim(ATL.an* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ATL.an* StringMid(ATL.an* p0, ATL.an* p1, int p2, int p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetTextExtentPoint32W(HDC__* p0, char* p1, int p2, tagSIZE* p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndDefWindowProc(CWnd* p0, uint p1, uint p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint WndGetStyle(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double _wtof(char* p0);

    /// <summary>
    /// The result is marshaled as UnmanagedType.U1, a one-byte native boolean where any nonzero
    /// value becomes true.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool SimpleStringIsEmpty(ATL.av* p0);

    /// <summary>
    /// MaskEditOnSetFocus posts one message through this so it is handled after the focus change
    /// finishes.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int PostMessageW(HWND__* p0, uint p1, uint p2, int p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ImmReleaseContext(HWND__* p0, HIMC__* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ImmSetOpenStatus(HIMC__* p0, int p1);

    /// <summary>
    /// MaskEditOnSetFocus gets the input context of the main window here, sets its open status and
    /// releases it with ImmReleaseContext.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern HIMC__* ImmGetContext(HWND__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CWinThread* AfxGetThread();

    /// <summary>
    /// MaskEditOnSetFocus calls this base handler before doing its own work.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndOnSetFocus(CWnd* p0, CWnd* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndGetDlgCtrlID(CWnd* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern short GetKeyState(int p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int _wtol(char* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndMoveWindow(CWnd* p0, int p1, int p2, int p3, int p4, int p5);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetWindowRect(HWND__* p0, tagRECT* p1);

    /// <summary>
    /// MaskEditOnSize checks the handle with this before calling afc.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int IsWindow(HWND__* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void EditDestroy(CEdit* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndPreTranslateMessage(CWnd* p0, tagMSG* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* EditClass();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* LocalFree(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* GlobalHandle(void* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipSetPixelOffsetMode(Gdiplus.GpGraphics* p0, Gdiplus.PixelOffsetMode p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipSetInterpolationMode(Gdiplus.GpGraphics* p0, Gdiplus.InterpolationMode p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int WndSetWindowPos(CWnd* p0, CWnd* p1, int p2, int p3, int p4, int p5, uint p6);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void WndOnKillFocus(CWnd* p0, CWnd* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipGetImageWidth(Gdiplus.GpImage* p0, uint* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Gdiplus.Status GdipGetImageHeight(Gdiplus.GpImage* p0, uint* p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetLayeredWindowAttributes(HWND__* p0, uint p1, byte p2, uint p3);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetWindowLongW(HWND__* p0, int p1, int p2);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetWindowLongW(HWND__* p0, int p1);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int DialogDoModal(CDialog* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern CRuntimeClass* DialogExClass();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* _getFiberPtrId();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// UninitializeDefaultDomain calls this only while vq is true.
    /// </summary>
    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("winhost", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    internal static AFX_MSGMAP* AppGetMessageMap(CConvertPcpApp* @this)
    {
        return AppGetThisMessageMap();
    }

    internal static void AppDestroy(CConvertPcpApp* @this)
    {
        WinAppExDestroy((CWinAppEx*)@this);
    }

    /// <summary>
    /// Zeroes 16 int slots of a document template (2, 7, 9, 15 to 20 and 26 to 32) so those slots
    /// hold 0 before a native constructor fills in the rest; mode is never read.
    /// </summary>
    internal static void DocTemplateInitFields(CDocTemplate* @this, uint mode)
    {
        ((int*)@this)[2] = 0;
        ((int*)@this)[7] = 0;
        ((int*)@this)[9] = 0;
        ((int*)@this)[15] = 0;
        ((int*)@this)[16] = 0;
        ((int*)@this)[17] = 0;
        ((int*)@this)[18] = 0;
        ((int*)@this)[19] = 0;
        ((int*)@this)[20] = 0;
        ((int*)@this)[26] = 0;
        ((int*)@this)[27] = 0;
        ((int*)@this)[28] = 0;
        ((int*)@this)[29] = 0;
        ((int*)@this)[30] = 0;
        ((int*)@this)[31] = 0;
        ((int*)@this)[32] = 0;
    }

    /// <summary>
    /// Shuts down in a fixed order: OLE first through AfxOleTerm(0), then GDI+ with the token read
    /// from slot 76, and only then the base CWinAppEx exit, whose return value becomes this
    /// method's result.
    /// </summary>
    internal static int AppExitInstance(CConvertPcpApp* @this)
    {
        AfxOleTerm(0);
        GdiplusShutdown((uint)((int*)@this)[76]);
        return WinAppExExitInstance((CWinAppEx*)@this);
    }

    /// <summary>
    /// Empty override: no control values are exchanged, and the base implementation is not called.
    /// </summary>
    internal static void AboutDoDataExchange(CAboutDlg* @this, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* AboutGetMessageMap(CAboutDlg* @this)
    {
        return AboutGetThisMessageMap();
    }

    /// <summary>
    /// Zeroes the CWnd part through WndInitFields (whose highest slot is 28) and then the dialog's
    /// own slots 30 to 36; nIDTemplate is not read.
    /// </summary>
    internal static void DialogInitFields(CDialog* @this, uint nIDTemplate)
    {
        WndInitFields((CWnd*)@this, 0);
        ((int*)@this)[30] = 0;
        ((int*)@this)[31] = 0;
        ((int*)@this)[32] = 0;
        ((int*)@this)[33] = 0;
        ((int*)@this)[34] = 0;
        ((int*)@this)[35] = 0;
        ((int*)@this)[36] = 0;
    }

    internal static void AppNoOpA(CConvertPcpApp* @this)
    {
    }

    internal static void AppNoOpB(CConvertPcpApp* @this)
    {
    }

    /// <summary>
    /// Turns a numeric template ID into the char* form the native overload takes by casting it
    /// through ushort, so only the low 16 bits survive: ID 102 becomes the pointer value 0x66, and
    /// 0x10065 also becomes 0x65.
    /// </summary>
    internal static int DialogCreate(CDialog* @this, uint nIDTemplate, CWnd* pParentWnd)
    {
        return DialogCreate(@this, (char*)(ushort)nIDTemplate, pParentWnd);
    }

    /// <summary>
    /// Slot 8 of any CWnd-based object holds the HWND in this layout; WndInitFields zeroes it, so
    /// if nothing has set it since then EnableWindow receives a null handle.
    /// </summary>
    internal static void WndEnable(CWnd* @this)
    {
        EnableWindow((HWND__*)((int*)@this)[8], 1);
    }

    internal static void WndDisable(CWnd* @this)
    {
        EnableWindow((HWND__*)((int*)@this)[8], 0);
    }

    /// <summary>
    /// Empty override; no state is loaded before the application starts.
    /// </summary>
    internal static void WinAppExPreLoadState(CWinAppEx* @this)
    {
    }

    /// <summary>
    /// Reports 0 for every window, whatever is passed.
    /// </summary>
    internal static int WinAppExHandleWnd(CWinAppEx* @this, CWnd* wnd)
    {
        return 0;
    }

    /// <summary>
    /// Restart-manager defaults: a fixed ping interval of 0x1388, no recovery parameter and no
    /// restart flags.
    /// </summary>
    internal static uint GetApplicationRecoveryPingInterval(CWinApp* @this)
    {
        return 0x1388;
    }

    internal static void* GetApplicationRecoveryParameter(CWinApp* @this)
    {
        return null;
    }

    internal static uint GetApplicationRestartFlags(CWinApp* @this)
    {
        return 0;
    }

    /// <summary>
    /// Slot 43 of the app object is a flag word, and each method here returns one masked bit of it
    /// rather than 0 or 1. With a flag word of 0x15, SupportsRestartManager returns 1,
    /// SupportsAutosaveAtRestart returns 4, ReopenPreviousFilesAtRestart returns 0x10, and
    /// RestoreAutosavedFilesAtRestart, SupportsAutosaveAtInterval and SupportsApplicationRecovery
    /// return 0.
    /// </summary>
    internal static int RestoreAutosavedFilesAtRestart(CWinApp* @this)
    {
        return ((int*)@this)[43] & 0x20;
    }

    internal static int ReopenPreviousFilesAtRestart(CWinApp* @this)
    {
        return ((int*)@this)[43] & 0x10;
    }

    internal static int SupportsAutosaveAtRestart(CWinApp* @this)
    {
        return ((int*)@this)[43] & 0x4;
    }

    internal static int SupportsAutosaveAtInterval(CWinApp* @this)
    {
        return ((int*)@this)[43] & 0x8;
    }

    internal static int SupportsApplicationRecovery(CWinApp* @this)
    {
        return ((int*)@this)[43] & 0x2;
    }

    internal static int SupportsRestartManager(CWinApp* @this)
    {
        return ((int*)@this)[43] & 0x1;
    }

    /// <summary>
    /// Base zeroing for every CWnd-derived layout: 12 slots including slot 8, the HWND slot other
    /// methods read. Its highest slot is 28, so the derived helpers zero their own slots from 29
    /// upward after calling it; mode is never read.
    /// </summary>
    internal static void WndInitFields(CWnd* @this, uint mode)
    {
        ((int*)@this)[2] = 0;
        ((int*)@this)[7] = 0;
        ((int*)@this)[8] = 0;
        ((int*)@this)[10] = 0;
        ((int*)@this)[11] = 0;
        ((int*)@this)[20] = 0;
        ((int*)@this)[21] = 0;
        ((int*)@this)[23] = 0;
        ((int*)@this)[25] = 0;
        ((int*)@this)[26] = 0;
        ((int*)@this)[27] = 0;
        ((int*)@this)[28] = 0;
    }

    /// <summary>
    /// Empty virtual overrides: data exchange, validity checks, serialization, destruction and
    /// dumps do nothing for these objects.
    /// </summary>
    internal static void WndDoDataExchange(CWnd* @this, CDataExchange* pDX)
    {
    }

    internal static void ObjectAssertValid(CObject* @this)
    {
    }

    internal static void ObjectSerialize(CObject* @this, CArchive* ar)
    {
    }

    internal static void ObjectDestroy(CObject* @this)
    {
    }

    internal static void ObjectDump(CObject* @this, CDumpContext* dc)
    {
    }

    /// <summary>
    /// Fills all 13 slots directly instead of calling a native constructor, and returns the same
    /// pointer so it can be used in an expression. Slots 0 to 7 get 0, 1, 1, 0, 1, 1, 0 and 200,
    /// and slots 8 to 12 get all bits set, which reads as -1 in an int.
    /// </summary>
    internal static CMFCToolTipInfo* ToolTipInfoConstruct(CMFCToolTipInfo* @this)
    {
        ((int*)@this)[0] = 0;
        ((int*)@this)[1] = 1;
        ((int*)@this)[2] = 1;
        ((int*)@this)[3] = 0;
        ((int*)@this)[4] = 1;
        ((int*)@this)[5] = 1;
        ((int*)@this)[6] = 0;
        ((int*)@this)[7] = 200;
        ((int*)@this)[8] = unchecked((int)0xFFFFFFFF);
        ((int*)@this)[9] = unchecked((int)0xFFFFFFFF);
        ((int*)@this)[10] = unchecked((int)0xFFFFFFFF);
        ((int*)@this)[11] = unchecked((int)0xFFFFFFFF);
        ((int*)@this)[12] = unchecked((int)0xFFFFFFFF);
        return @this;
    }

    /// <summary>
    /// Has the void(void*) shape that ___CxxCallUnwindDelDtor expects, so the factories can pass
    /// its address as a function pointer.
    /// </summary>
    internal static void DeleteMemory(void* @this)
    {
        delete(@this);
    }

    internal static CObject* CreateDocObject()
    {
        CConvertPcpDoc* temp = (CConvertPcpDoc*)@new(224);
        CConvertPcpDoc* retval = null;
        bool constructed = false;
        try
        {
            if (temp != null)
            {
                // Zeroing has to come before yj sees the memory, so the slots it lists start at 0
                // instead of leftover heap contents.
                DocumentInitFields((CDocument*)temp, 0);
                retval = yj(temp);
            }
            else
            {
                retval = null;
            }
            // Reached only when neither branch threw, so the finally block can tell a normal exit
            // from an exception passing through.
            constructed = true;
        }
        finally
        {
            // Frees only on the failure path; on success the object now belongs to the caller and
            // must not be deleted here.
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&DeleteMemory, temp);
            }
        }
        return (CObject*)retval;
    }

    /// <summary>
    /// Zeroes 19 listed slots of a document; the loop writes each index once, and mode is never
    /// read.
    /// </summary>
    internal static void DocumentInitFields(CDocument* @this, uint mode)
    {
        int* fields = (int*)@this;
        foreach (int index in new[] { 2, 7, 10, 12, 13, 15, 16, 21, 26, 28, 29, 31, 32, 34, 35, 37, 38, 47, 53 })
        {
            fields[index] = 0;
        }
    }

    internal static CRuntimeClass* DocumentRuntimeClass()
    {
        return DocumentClass();
    }

    /// <summary>
    /// Normalizes the base result: any nonzero value becomes 1 and 0 stays 0.
    /// </summary>
    internal static int DocOnNewDocument(CConvertPcpDoc* @this)
    {
        if (DocumentOnNewDocument((CDocument*)@this) != 0)
            return 1;
        else
            return 0;
    }

    /// <summary>
    /// Empty override: documents of this type read and write nothing through the archive.
    /// </summary>
    internal static void DocSerialize(CConvertPcpDoc* @this, CArchive* ar)
    {
    }

    /// <summary>
    /// Empty document overrides; none of them changes any state.
    /// </summary>
    internal static void DocumentNoOp1(CDocument* @this)
    {
    }

    internal static void DocumentNoOp2(CDocument* @this)
    {
    }

    internal static void DocumentNoOp3(CDocument* @this)
    {
    }

    internal static void DocumentNoOp4(CDocument* @this)
    {
    }

    internal static void DocumentNoOp5(CDocument* @this)
    {
    }

    /// <summary>
    /// Stores the value exactly as given, without turning it into 0 or 1: after
    /// DocumentSetModifiedFlag(doc, 5), DocumentIsModified returns 5.
    /// </summary>
    internal static void DocumentSetModifiedFlag(CDocument* @this, int bModified)
    {
        ((int*)@this)[18] = bModified;
    }

    internal static int DocumentIsModified(CDocument* @this)
    {
        return ((int*)@this)[18];
    }

    internal static void DocumentNoOp6(CDocument* @this)
    {
    }

    /// <summary>
    /// Slot 2 of the adapter holds the handle; it is widened from int to a pointer on return.
    /// </summary>
    internal static void* AdapterGetHandle(CDocument.CDocumentAdapter* @this)
    {
        return (void*)((int*)@this)[2];
    }

    /// <summary>
    /// Slot 1 is the reference count. InterlockedIncrement updates it atomically and returns the
    /// new value, so a count of 1 makes this return 2.
    /// </summary>
    internal static int DocumentAddRef(ATL.IDocument* @this)
    {
        int* refCount = &((int*)@this)[1];
        return InterlockedIncrement(refCount);
    }

    /// <summary>
    /// Factory for the view: the same allocate, zero, construct and free-on-throw pattern as
    /// CreateDocObject, with 448 bytes, ViewInitFields and zz.
    /// </summary>
    internal static CObject* CreateViewObject()
    {
        CConvertPcpView* temp = (CConvertPcpView*)@new(448);
        CConvertPcpView* retval = null;
        bool constructed = false;
        try
        {
            if (temp != null)
            {
                ViewInitFields(temp, 1);
                retval = zz(temp);
            }
            else
            {
                retval = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&DeleteMemory, temp);
            }
        }
        return (CObject*)retval;
    }

    /// <summary>
    /// Zeroes the form-view base (highest slot 47), the view's own slots 49 to 74, then a window
    /// embedded at byte 300 and finally slot 111. Byte 300 is int 75, so the embedded slots 30, 33
    /// and 34 are ints 105, 108 and 109 of the view. Slot 111 ends at byte 448, exactly the size
    /// CreateViewObject allocates.
    /// </summary>
    internal static void ViewInitFields(CConvertPcpView* @this, uint mode)
    {
        FormViewInitFields((CFormView*)@this, 0);
        ((int*)@this)[49] = 0;
        ((int*)@this)[51] = 0;
        ((int*)@this)[53] = 0;
        ((int*)@this)[55] = 0;
        ((int*)@this)[65] = 0;
        ((int*)@this)[67] = 0;
        ((int*)@this)[68] = 0;
        ((int*)@this)[69] = 0;
        ((int*)@this)[70] = 0;
        ((int*)@this)[71] = 0;
        ((int*)@this)[72] = 0;
        ((int*)@this)[73] = 0;
        ((int*)@this)[74] = 0;
        // The embedded window starts at byte 300, which is int 75 of the view; its own slot
        // numbers count from that point.
        CConvertPcpView* embeddedWnd = (CConvertPcpView*)((byte*)@this + 300);
        WndInitFields((CWnd*)embeddedWnd, 0);
        ((int*)embeddedWnd)[30] = 0;
        ((int*)embeddedWnd)[33] = 0;
        ((int*)embeddedWnd)[34] = 0;
        ((int*)@this)[111] = 0;
    }

    /// <summary>
    /// Zeroes the CWnd part and then slots 29, 31 and 43 to 47; the view's own slots begin at 49,
    /// above the highest one touched here.
    /// </summary>
    internal static void FormViewInitFields(CFormView* @this, uint mode)
    {
        WndInitFields((CWnd*)@this, 0);
        ((int*)@this)[29] = 0;
        ((int*)@this)[31] = 0;
        ((int*)@this)[43] = 0;
        ((int*)@this)[44] = 0;
        ((int*)@this)[45] = 0;
        ((int*)@this)[46] = 0;
        ((int*)@this)[47] = 0;
    }

    internal static CRuntimeClass* FormViewRuntimeClass()
    {
        return FormViewClass();
    }

    internal static AFX_MSGMAP* ViewGetMessageMap(CConvertPcpView* @this)
    {
        return ViewGetThisMessageMap();
    }

    internal static void ViewDoDataExchange(CConvertPcpView* @this, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Forwards straight to the CView-level PreCreateWindow and returns its result unchanged.
    /// </summary>
    internal static int ViewPreCreateWindow(CConvertPcpView* @this, tagCREATESTRUCTW* cs)
    {
        return ViewBasePreCreateWindow((CView*)@this, cs);
    }

    /// <summary>
    /// Writes the horizontal and vertical scale relative to 96 through dbX and dbY and always
    /// returns 1. A screen value of 144 gives 1.5; if GetDC fails both values stay 96 and the scale
    /// is 1.0.
    /// </summary>
    internal static int GetDpiScale(CConvertPcpView* @this, double* dbX, double* dbY)
    {
        HDC__* hDC;
        double cxLogDPI = 96d;
        double cyLogDPI = 96d;
        // A null window asks for a device context of the whole screen; it is released right after
        // the two reads.
        hDC = GetDC(null);
        if (hDC != null)
        {
            // The two device-capability indexes read here fill cxLogDPI and cyLogDPI.
            cxLogDPI = GetDeviceCaps(hDC, 88);
            cyLogDPI = GetDeviceCaps(hDC, 90);
            ReleaseDC(null, hDC);
        }
        *dbX = cxLogDPI / 96.0;
        *dbY = cyLogDPI / 96.0;
        return 1;
    }

    /// <summary>
    /// Zeroes the CWnd part and slots 31 and 37 to 43; slots 37 to 43 are the values
    /// GdiButtonDrawItem reads and passes to abw.
    /// </summary>
    internal static void GdiButtonInitFields(CGdiButton* @this, uint mode)
    {
        WndInitFields((CWnd*)@this, 0);
        ((int*)@this)[31] = 0;
        ((int*)@this)[37] = 0;
        ((int*)@this)[38] = 0;
        ((int*)@this)[39] = 0;
        ((int*)@this)[40] = 0;
        ((int*)@this)[41] = 0;
        ((int*)@this)[42] = 0;
        ((int*)@this)[43] = 0;
    }

    /// <summary>
    /// The FormViewAcc* methods pass their arguments to the matching CWnd-level imports and return
    /// their results.
    /// </summary>
    internal static int FormViewAccHitTest(CFormView* @this, int xLeft, int yTop, tagVARIANT* pvarChild)
    {
        return WndAccHitTest((CWnd*)@this, xLeft, yTop, pvarChild);
    }

    /// <summary>
    /// The VARIANT arrives last here but goes second to WndAccLocation, so only the argument order
    /// changes.
    /// </summary>
    internal static int FormViewAccLocation(CFormView* @this, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, tagVARIANT varChild)
    {
        return WndAccLocation((CWnd*)@this, varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
    }

    internal static int FormViewGetAccName(CFormView* @this, tagVARIANT varChild, char** pszName)
    {
        return WndGetAccName((CWnd*)@this, varChild, pszName);
    }

    internal static int FormViewGetAccChild(CFormView* @this, tagVARIANT varChild, IDispatch** ppdispChild)
    {
        return WndGetAccChild((CWnd*)@this, varChild, ppdispChild);
    }

    /// <summary>
    /// Writes the child count through the pointer and returns 0 whatever the count is.
    /// </summary>
    internal static int FormViewGetAccChildCount(CFormView* @this, int* pcountChildren)
    {
        *pcountChildren = WndGetAccChildCount((CWnd*)@this);
        return 0;
    }

    /// <summary>
    /// The application object pointer is int 1 of the module state block; it is read fresh on every
    /// call.
    /// </summary>
    internal static CWinApp* AfxGetApp()
    {
        return (CWinApp*)((int*)AfxGetModuleState())[1];
    }

    /// <summary>
    /// Slot 2 holds the current element count, so setting at that index appends. With 3 elements
    /// the new string goes to index 3 and 3 is returned.
    /// </summary>
    internal static int StringArrayAdd(CStringArray* @this, ATL.an* newElement)
    {
        int index = ((int*)@this)[2];
        StringArraySetAtGrow(@this, index, newElement);
        return index;
    }

    /// <summary>
    /// One specific HRESULT is sent to AfxThrowMemoryException; any HRESULT, that one included, can
    /// reach AfxThrowOleException.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static CRuntimeClass* ButtonRuntimeClass()
    {
        return ButtonClass();
    }

    internal static AFX_MSGMAP* GdiButtonGetMessageMap(CGdiButton* @this)
    {
        return GdiButtonGetThisMessageMap();
    }

    /// <summary>
    /// Picks one value from the button's slots and passes it to abw with the device context,
    /// checking cases in a fixed priority. For example, a disabled button that is also focused
    /// still uses slot 40, because the disabled test comes before the focus test.
    /// </summary>
    internal static void GdiButtonDrawItem(CGdiButton* @this, tagDRAWITEMSTRUCT* lpDis)
    {
        // Slot 6 of the draw-item data is the device context handle and slot 4 is the item state;
        // bit 0x1 of the state fills fSelected and bit 0x10 fills fFocus.
        CDC* pDC = DcFromHandle((HDC__*)((int*)lpDis)[6]);
        int enable = WndIsWindowEnabled((CWnd*)@this);
        int itemState = ((int*)lpDis)[4];
        int fSelected = itemState & 0x1;
        int fFocus = itemState & 0x10;
        uint nState = (uint)((int*)@this)[43];
        // A nonzero slot 43 overrides every other case, even a disabled or pressed state.
        if (nState != 0)
        {
            abw(@this, pDC, nState);
        }
        else if (enable == 0)
        {
            // Disabled comes next, ahead of the selected and focus states.
            abw(@this, pDC, (uint)((int*)@this)[40]);
        }
        else if (fSelected != 0)
        {
            // Selected state uses slot 39.
            abw(@this, pDC, (uint)((int*)@this)[39]);
        }
        else if (fFocus != 0 && ((int*)@this)[42] != 0)
        {
            // Focus is used only if slot 42 is nonzero; when it is 0 the chain falls through to
            // the later cases.
            abw(@this, pDC, (uint)((int*)@this)[42]);
        }
        else if (((int*)@this)[32] != 0)
        {
            // Slot 32 is the flag that GdiButtonOnSetFocus sets and GdiButtonOnKillFocus clears;
            // while set, slot 38 is drawn.
            abw(@this, pDC, (uint)((int*)@this)[38]);
        }
        else if (((int*)@this)[34] != 0 && ((int*)@this)[33] != 0)
        {
            // Slot 34 has to be set and slot 33, which GdiButtonOnLButtonUp flips, has to be
            // nonzero for slot 41 to be used.
            abw(@this, pDC, (uint)((int*)@this)[41]);
        }
        else
        {
            // Slot 37 is the fallback when no other case applies.
            abw(@this, pDC, (uint)((int*)@this)[37]);
        }
    }

    /// <summary>
    /// Sets slot 32 to 1 and repaints only when it was 0 before, so repeated calls cause one
    /// repaint; always returns 0.
    /// </summary>
    internal static int GdiButtonOnSetFocus(CGdiButton* @this, uint wParam, int lParam)
    {
        int bOldFocus = ((int*)@this)[32];
        ((int*)@this)[32] = 1;
        if (bOldFocus == 0)
        {
            InvalidateRect((HWND__*)((int*)@this)[8], null, 0);
        }
        return 0;
    }

    /// <summary>
    /// Mirror of GdiButtonOnSetFocus: clears slot 32 and repaints only when it was set; always
    /// returns 0.
    /// </summary>
    internal static int GdiButtonOnKillFocus(CGdiButton* @this, uint wParam, int lParam)
    {
        int bOldFocus = ((int*)@this)[32];
        ((int*)@this)[32] = 0;
        if (bOldFocus != 0)
        {
            InvalidateRect((HWND__*)((int*)@this)[8], null, 0);
        }
        return 0;
    }

    /// <summary>
    /// Flips slot 33 between 0 and 1 only when slot 34 is set and slot 35 shows a press seen by
    /// GdiButtonOnLButtonDown; slot 35 is cleared first, so a second release without a new press
    /// changes nothing. Example: with slot 34 set and slot 33 at 0, a press and then a release make
    /// slot 33 1 and repaint. Default handling runs in every case.
    /// </summary>
    internal static void GdiButtonOnLButtonUp(CGdiButton* @this, uint nFlags, CPoint point)
    {
        if (((int*)@this)[34] != 0 && ((int*)@this)[35] != 0)
        {
            ((int*)@this)[35] = 0;
            int bOldSelect = ((int*)@this)[33] == 0 ? 1 : 0;
            ((int*)@this)[33] = bOldSelect;
            InvalidateRect((HWND__*)((int*)@this)[8], null, 0);
        }
        WndDefault((CWnd*)@this);
    }

    /// <summary>
    /// Marks the press in slot 35 for GdiButtonOnLButtonUp, then lets default handling run.
    /// </summary>
    internal static void GdiButtonOnLButtonDown(CGdiButton* @this, uint nFlags, CPoint point)
    {
        ((int*)@this)[35] = 1;
        WndDefault((CWnd*)@this);
    }

    /// <summary>
    /// Clears slot 34 first, which turns off the flip in GdiButtonOnLButtonUp and the slot-41 case
    /// in GdiButtonDrawItem, then passes each ID to acc with the indexes 0, 1, 2, 3 and 5; index 4
    /// is not passed.
    /// </summary>
    internal static void GdiButtonLoadImages(CGdiButton* @this, uint unResourceIdNormal, uint unResourceIdHover, uint unResourceIdPress, uint unResourceIdDisable, uint unResourceIdFocus)
    {
        ((int*)@this)[34] = 0;
        acc(@this, 0, unResourceIdNormal);
        acc(@this, 1, unResourceIdHover);
        acc(@this, 2, unResourceIdPress);
        acc(@this, 3, unResourceIdDisable);
        acc(@this, 5, unResourceIdFocus);
    }

    /// <summary>
    /// Slot 0 of the wrapper holds the native graphics pointer; only that pointer is released here,
    /// not the wrapper's memory.
    /// </summary>
    internal static void GraphicsDestroy(Gdiplus.Graphics* @this)
    {
        GdipDeleteGraphics((Gdiplus.GpGraphics*)((int*)@this)[0]);
    }

    internal static void GdiplusFree(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }

    internal static CRuntimeClass* ListBoxRuntimeClass()
    {
        return ListBoxClass();
    }

    internal static AFX_MSGMAP* ListBoxDDGetMessageMap(CListBoxDD* @this)
    {
        return ListBoxDDGetThisMessageMap();
    }

    /// <summary>
    /// Factory for the main frame: allocates 7740 bytes, zeroes the frame part and two embedded
    /// bars, then passes the memory to adm, freeing it if that throws. The bar offsets fit exactly:
    /// byte 1052 is int 263, one past slot 262, the highest that FrameWndExInitFields zeroes. The
    /// gap from 1052 to 4436 is 3384 bytes, 846 ints, one past slot 845 of MenuBarInitFields, and
    /// the 3304 bytes left after 4436 are 826 ints, enough for slot 824 of ToolBarInitFields.
    /// </summary>
    internal static CObject* CreateMainFrameObject()
    {
        CMainFrame* temp = (CMainFrame*)@new(7740);
        CMainFrame* retval = null;
        bool constructed = false;
        try
        {
            if (temp != null)
            {
                FrameWndExInitFields((CFrameWndEx*)temp, 0);
                // Both embedded bars are zeroed before adm runs, so their slots read 0 when adm
                // first sees them.
                MenuBarInitFields((CMFCMenuBar*)((byte*)temp + 1052), 1);
                ToolBarInitFields((CMFCToolBar*)((byte*)temp + 4436), 1);
                retval = adm(temp);
            }
            else
            {
                retval = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&DeleteMemory, temp);
            }
        }
        return (CObject*)retval;
    }

    /// <summary>
    /// Zeroes the frame-window base, slot 72, a frame-implementation object at byte 292 (int 73,
    /// the same place FrameWndExOnShowCustomizePane uses), a docking manager at byte 552 (int 138)
    /// and slot 262. The implementation's highest slot 64 lands at int 137, just below the docking
    /// manager, and the manager's highest slot 116 lands at int 254, below 262.
    /// </summary>
    internal static void FrameWndExInitFields(CFrameWndEx* @this, uint mode)
    {
        FrameWndInitFields((CFrameWnd*)@this, 0);
        ((int*)@this)[72] = 0;
        FrameImplInitFields((CFrameImpl*)((byte*)@this + 292), 1);
        DockingManagerInitFields((CDockingManager*)((byte*)@this + 552), 1);
        ((int*)@this)[262] = 0;
    }

    /// <summary>
    /// Runs the toolbar zeroing on the same memory first, since the menu bar starts with a toolbar
    /// layout whose highest slot is 824, then zeroes its own slots 828 to 832, 844 and 845.
    /// </summary>
    internal static void MenuBarInitFields(CMFCMenuBar* @this, uint mode)
    {
        ToolBarInitFields((CMFCToolBar*)@this, 0);
        ((int*)@this)[828] = 0;
        ((int*)@this)[829] = 0;
        ((int*)@this)[830] = 0;
        ((int*)@this)[831] = 0;
        ((int*)@this)[832] = 0;
        ((int*)@this)[844] = 0;
        ((int*)@this)[845] = 0;
    }

    /// <summary>
    /// Zeroes 21 listed slots of the frame-implementation object; the highest is 64.
    /// </summary>
    internal static void FrameImplInitFields(CFrameImpl* @this, uint mode)
    {
        int* fields = (int*)@this;
        foreach (int index in new[] { 16, 22, 23, 25, 26, 29, 30, 32, 33, 36, 37, 39, 40, 43, 44, 45, 51, 58, 62, 63, 64 })
        {
            fields[index] = 0;
        }
    }

    /// <summary>
    /// Zeroes 52 listed slots of the docking manager; the highest is 116.
    /// </summary>
    internal static void DockingManagerInitFields(CDockingManager* @this, uint mode)
    {
        int* fields = (int*)@this;
        foreach (int index in new[]
        {
            9, 10, 12, 13, 16, 17, 19, 20, 23, 24, 26, 27, 30, 31, 33, 34,
            37, 38, 40, 41, 44, 45, 47, 48, 51, 52, 54, 55, 57, 72, 73,
            78, 79, 81, 82, 84, 90, 91, 93, 94, 97, 98, 100, 101,
            104, 105, 107, 108, 110, 112, 115, 116
        })
        {
            fields[index] = 0;
        }
    }

    internal static CRuntimeClass* FrameWndExRuntimeClass()
    {
        return FrameWndExClass();
    }

    internal static AFX_MSGMAP* MainFrameGetMessageMap(CMainFrame* @this)
    {
        return MainFrameGetThisMessageMap();
    }

    /// <summary>
    /// Starts from -1 and flips every bit when the base succeeds, so success returns ~(-1) = 0 and
    /// a base result of -1 is returned as -1.
    /// </summary>
    internal static int MainFrameOnCreate(CMainFrame* @this, tagCREATESTRUCTW* lpCreateStruct)
    {
        int result = -1;
        if (FrameWndExOnCreate((CFrameWndEx*)@this, lpCreateStruct) != -1)
        {
            result = ~result;
        }
        return result;
    }

    /// <summary>
    /// Returns 0 if the base fails, leaving the structure as the base left it; otherwise overwrites
    /// the int at index 8 of the create structure with a fixed value and returns 1.
    /// </summary>
    internal static int MainFramePreCreateWindow(CMainFrame* @this, tagCREATESTRUCTW* cs)
    {
        if (FrameWndExPreCreateWindow((CFrameWndEx*)@this, cs) == 0)
        {
            return 0;
        }
        ((int*)cs)[8] = 13238272;
        return 1;
    }

    /// <summary>
    /// Zeroes the CWnd part, 21 listed slots of the dialog and an embedded button at byte 336. Byte
    /// 336 is int 84, above slot 80, the highest one listed here.
    /// </summary>
    internal static void CustomizeDialogInitFields(CMFCToolBarsCustomizeDialog* @this, uint mode)
    {
        WndInitFields((CWnd*)@this, 0);
        int* fields = (int*)@this;
        foreach (int index in new[] { 43, 48, 52, 55, 56, 59, 60, 62, 63, 65, 66, 67, 68, 69, 70, 71, 73, 74, 76, 77, 80 })
        {
            fields[index] = 0;
        }
        MFCButtonInitFields((CMFCButton*)((byte*)@this + 336), 1);
    }

    /// <summary>
    /// Zeroes the CWnd part, six image blocks placed 68 ints apart (57, 125, 193, 261, 329 and 397)
    /// and slots 468 to 470. Each block's highest zeroed slot is 66, so the last block ends at int
    /// 463, below 468.
    /// </summary>
    internal static void MFCButtonInitFields(CMFCButton* @this, uint mode)
    {
        WndInitFields((CWnd*)@this, 0);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[57], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[125], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[193], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[261], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[329], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[397], 1);
        ((int*)@this)[468] = 0;
        ((int*)@this)[469] = 0;
        ((int*)@this)[470] = 0;
    }

    /// <summary>
    /// Default frame overrides: closing panes and mini frames and tearing off menus report 1, and
    /// the tooltip-text and hit-test hooks report 0.
    /// </summary>
    internal static int FrameWndExOnCloseDockingPane(CFrameWndEx* @this, CDockablePane* pane)
    {
        return 1;
    }

    internal static int FrameWndExOnCloseMiniFrame(CFrameWndEx* @this, CPaneFrameWnd* miniFrame)
    {
        return 1;
    }

    internal static int FrameWndExOnTearOffMenu(CFrameWndEx* @this, CMFCPopupMenu* menuPopup, CPane* bar)
    {
        return 1;
    }

    /// <summary>
    /// Empty override: no menu logo is drawn.
    /// </summary>
    internal static void FrameWndExOnDrawMenuLogo(CFrameWndEx* @this, CDC* dc, CMFCPopupMenu* menu, CRect* rect)
    {
    }

    internal static int FrameWndExGetToolbarButtonToolTipText(CFrameWndEx* @this, CMFCToolBarButton* button, ATL.an* text)
    {
        return 0;
    }

    internal static int FrameWndExOnMenuButtonToolHitTest(CFrameWndEx* @this, CMFCToolBarButton* button, tagTOOLINFOW* toolInfo)
    {
        return 0;
    }

    /// <summary>
    /// Forwards to the frame-implementation object embedded at int 73 (byte 292) and always returns
    /// 1, whatever that call does.
    /// </summary>
    internal static int FrameWndExOnShowCustomizePane(CFrameWndEx* @this, CMFCPopupMenu* pMenuPane, uint uiToolbarID)
    {
        FrameImplOnShowCustomizePane((CFrameImpl*)&((int*)@this)[73], pMenuPane, uiToolbarID);
        return 1;
    }

    /// <summary>
    /// Slot 50 of the frame holds the help ID, read as uint.
    /// </summary>
    internal static uint FrameWndGetHelpID(CFrameWnd* @this)
    {
        return (uint)((int*)@this)[50];
    }

    /// <summary>
    /// Zeroes the CWnd part and 14 listed slots; the highest is 62, below slot 72 that
    /// FrameWndExInitFields zeroes next.
    /// </summary>
    internal static void FrameWndInitFields(CFrameWnd* @this, uint mode)
    {
        WndInitFields((CWnd*)@this, 0);
        int* fields = (int*)@this;
        foreach (int index in new[] { 31, 32, 35, 40, 42, 43, 45, 46, 52, 53, 55, 56, 59, 62 })
        {
            fields[index] = 0;
        }
    }

    /// <summary>
    /// Zeroes 17 listed slots of the recent-dock-site record; the highest is 44.
    /// </summary>
    internal static void RecentDockSiteInitFields(CRecentDockSiteInfo* @this, uint mode)
    {
        int* fields = (int*)@this;
        foreach (int index in new[] { 8, 9, 10, 11, 20, 21, 23, 24, 26, 27, 36, 37, 39, 40, 42, 43, 44 })
        {
            fields[index] = 0;
        }
    }

    /// <summary>
    /// Zeroes the CWnd part, 13 of the pane's own slots and a recent-dock-site record at int 117.
    /// That record's highest slot 44 is pane int 161, below int 169 where ToolBarInitFields puts
    /// its first image block.
    /// </summary>
    internal static void PaneInitFields(CPane* @this, uint mode)
    {
        WndInitFields((CWnd*)@this, 0);
        ((int*)@this)[38] = 0;
        ((int*)@this)[43] = 0;
        ((int*)@this)[44] = 0;
        ((int*)@this)[46] = 0;
        ((int*)@this)[69] = 0;
        ((int*)@this)[93] = 0;
        ((int*)@this)[94] = 0;
        ((int*)@this)[109] = 0;
        ((int*)@this)[110] = 0;
        ((int*)@this)[112] = 0;
        ((int*)@this)[113] = 0;
        ((int*)@this)[114] = 0;
        ((int*)@this)[115] = 0;
        RecentDockSiteInitFields((CRecentDockSiteInfo*)&((int*)@this)[117], 1);
    }

    /// <summary>
    /// Zeroes 18 listed slots of an image set; the highest is 66, which is why callers place image
    /// sets 68 ints apart without overlap.
    /// </summary>
    internal static void ToolBarImagesInitFields(CMFCToolBarImages* @this, uint mode)
    {
        int* fields = (int*)@this;
        foreach (int index in new[] { 18, 19, 35, 36, 37, 40, 41, 48, 49, 51, 52, 55, 56, 58, 59, 62, 65, 66 })
        {
            fields[index] = 0;
        }
    }

    /// <summary>
    /// Zeroes the pane base, eight image blocks 68 ints apart from int 169 to 645 (the last one
    /// ends at int 711) and 28 listed slots from 740 to 824.
    /// </summary>
    internal static void ToolBarInitFields(CMFCToolBar* @this, uint mode)
    {
        PaneInitFields((CPane*)@this, 0);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[169], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[237], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[305], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[373], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[441], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[509], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[577], 1);
        ToolBarImagesInitFields((CMFCToolBarImages*)&((int*)@this)[645], 1);
        int* fields = (int*)@this;
        foreach (int index in new[]
        {
            740, 763, 764, 766, 767, 770, 771, 773, 774, 777, 778, 780, 781,
            785, 790, 791, 792, 797, 807, 812, 813, 814, 815, 816, 818, 820, 823, 824
        })
        {
            fields[index] = 0;
        }
    }

    internal static CRuntimeClass* EditRuntimeClass()
    {
        return EditClass();
    }

    internal static AFX_MSGMAP* MaskEditGetMessageMap(CMskEdit* @this)
    {
        return MaskEditGetThisMessageMap();
    }

    /// <summary>
    /// Slot 29 holds the type; MaskEditOnSetFocus checks only whether it is nonzero.
    /// </summary>
    internal static void MaskEditSetType(CMskEdit* @this, int nType)
    {
        ((int*)@this)[29] = nType;
    }

    /// <summary>
    /// Runs the base focus handler first, then closes the input method of the main window when the
    /// type in slot 29 is nonzero, then, when slot 36 is nonzero, sends two messages to the edit
    /// window and posts a third.
    /// </summary>
    internal static void MaskEditOnSetFocus(CMskEdit* @this, CWnd* pOldWnd)
    {
        WndOnSetFocus((CWnd*)@this, pOldWnd);
        if (((int*)@this)[29] != 0)
        {
            HIMC__* hIn;
            HWND__* hWndMain;
            // If there is no main window the input-method step is skipped, but the slot-36 step
            // still runs.
            CWnd* pMainWnd = AfxGetMainWnd();
            if (pMainWnd != null)
            {
                hWndMain = (HWND__*)((int*)pMainWnd)[8];
                // The context belongs to the main window's handle, slot 8 of that window object,
                // and is released on the same handle right after its open status is set to 0.
                hIn = ImmGetContext(hWndMain);
                ImmSetOpenStatus(hIn, 0);
                ImmReleaseContext(hWndMain, hIn);
            }
        }
        // Both sends finish before this method returns; the posted message waits in the queue
        // until the focus change is done.
        if (((int*)@this)[36] != 0)
        {
            SendMessageW((HWND__*)((int*)@this)[8], 0xB1, 0, 0);
            SendMessageW((HWND__*)((int*)@this)[8], 0xB7, 0, 0);
            PostMessageW((HWND__*)((int*)@this)[8], 0x100, 0x71, 0);
        }
    }

    /// <summary>
    /// Runs default size handling, then calls afc only when slot 8 holds a live window and slot 37
    /// is nonzero.
    /// </summary>
    internal static void MaskEditOnSize(CMskEdit* @this, uint nType, int cx, int cy)
    {
        WndDefault((CWnd*)@this);
        int hWnd;
        if (@this == null)
            hWnd = 0;
        else
            hWnd = ((int*)@this)[8];
        if (IsWindow((HWND__*)hWnd) != 0 && ((int*)@this)[37] != 0)
        {
            afc(@this);
        }
    }

    /// <summary>
    /// Registers agn through _atexit_m.
    /// </summary>
    internal static void RegisterAtExit()
    {
        _atexit_m((delegate*<void>)&agn);
    }

    internal static CRuntimeClass* DialogExRuntimeClass()
    {
        return DialogExClass();
    }

    internal static void WaitDlgDoDataExchange(CWaitDlg* @this, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// WaitDlgOnOK and WaitDlgOnCancel are empty and do not call the base handlers, so neither one
    /// closes the dialog.
    /// </summary>
    internal static AFX_MSGMAP* WaitDlgGetMessageMap(CWaitDlg* @this)
    {
        return WaitDlgGetThisMessageMap();
    }

    internal static void WaitDlgOnOK(CWaitDlg* @this)
    {
    }

    internal static void WaitDlgOnCancel(CWaitDlg* @this)
    {
    }

    /// <summary>
    /// Slot 50 caches the last shown state, so only a change shows or hides the window. The check
    /// is exact equality: a stored 1 and a request of 2 count as a change, and 2 is then stored.
    /// </summary>
    internal static void WaitDlgShow(CWaitDlg* @this, int bShow)
    {
        if (((int*)@this)[50] != bShow)
        {
            if (bShow != 0)
            {
                // Showing is followed by UpdateWindow so the dialog paints at once; hiding needs
                // no paint.
                WndShowWindow((CWnd*)@this, 5);
                UpdateWindow((HWND__*)((int*)@this)[8]);
            }
            else
            {
                WndShowWindow((CWnd*)@this, 0);
            }
            ((int*)@this)[50] = bShow;
        }
    }

    /// <summary>
    /// Returns true while __native_dllmain_reason is uint.MaxValue, and otherwise false only when
    /// it is 0 or 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1 && __native_dllmain_reason != 0;
    }

    /// <summary>
    /// Carries both the first failure and a later one raised while cleaning up, with a fixed
    /// message.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Both ThrowModuleLoadException overloads always throw b.ModuleLoadException; the second one
    /// also keeps the inner exception.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to b.ModuleUninitializer._ModuleUninitializer; RegisterDomainUnload uses
    /// this for DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads the native 16-byte GUID layout field by field: a uint at bytes 0 to 3, ushorts at 4
    /// and 6, then bytes 8 to 15 one at a time, the same order the System.Guid constructor takes.
    /// </summary>
    [SecuritySafeCritical]
    internal static Guid ToGuid(_GUID* guid)
    {
        return new Guid((uint)*(int*)guid, *(ushort*)((byte*)guid + 4), *(ushort*)((byte*)guid + 6), *((byte*)guid + 8), *((byte*)guid + 9), *((byte*)guid + 10), *((byte*)guid + 11), *((byte*)guid + 12), *((byte*)guid + 13), *((byte*)guid + 14), *((byte*)guid + 15));
    }

    /// <summary>
    /// Does nothing but touch a boxed value and return 0, whatever cookie it gets.
    /// </summary>
    [SecuritySafeCritical]
    internal static int NoOpDomainCallback(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True either in the default domain while vk is false, or in a non-default domain while vm is
    /// false and native start-up is still __uninitialized.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInitializationNeeded()
    {
        return (IsDefaultDomain() && !vk) || (IsNonDefaultDomain() && !vm && __native_startup_state == __enative_startup_state.@__uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDefaultDomainInitialized()
    {
        return vl;
    }

    /// <summary>
    /// The Reset* methods each return one fixed-address field to its starting value: 0, false or
    /// __never_called.
    /// </summary>
    internal static void ResetModuleInitialized()
    {
        moduleInitialized = 0;
    }

    internal static void ResetUnloadHandled()
    {
        unloadHandled = 0;
    }

    internal static void ResetNativeInitialized()
    {
        isNativeInitialized = false;
    }

    internal static void ResetPerAppDomainState()
    {
        perAppDomainInitState = b.Progress.State.@__never_called;
    }

    internal static void ResetNativeState()
    {
        nativeInitState = b.Progress.State.@__never_called;
    }

    internal static void ResetPerProcessState()
    {
        perProcessInitState = b.Progress.State.@__never_called;
    }

    internal static void ResetVtablesState()
    {
        vtablesInitState = b.Progress.State.@__never_called;
    }

    /// <summary>
    /// Stores this stage's message in the error handle before calling aht, so a failure reported
    /// from that handle after this point carries this text.
    /// </summary>
    [SecurityCritical]
    internal static void InitializeDefaultAppDomain(b.LanguageSupport* pLangSupport)
    {
        ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        aht();
    }

    /// <summary>
    /// Sets its stage message first, then registers DomainUnload through
    /// RegisterModuleUninitializer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void RegisterDomainUnload(b.LanguageSupport* pLangSupport)
    {
        ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the per-domain exit callbacks through _app_exit_callback.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppDomainExit()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears vk; _cexit runs and the native start-up state goes back to
    /// __uninitialized only while vq is true, and vq is cleared with it. vm is cleared in every
    /// case, and 0 is always returned.
    /// </summary>
    [SecurityCritical]
    internal static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        vk = false;
        if (vq)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.@__uninitialized;
            vq = false;
        }
        vm = false;
        return 0;
    }

    /// <summary>
    /// Does its work only if moduleInitialized is nonzero and this call is the first to move
    /// unloadHandled from 0 to 1; later unload events see 1 and return. It decrements vn, runs the
    /// per-domain exit work, and calls aik only when that decrement reached 0.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (moduleInitialized != 0 && Interlocked.Exchange(ref unloadHandled, 1) == 0)
        {
            // The decrement result is saved before RunAppDomainExit so the zero test uses the
            // value from this call's own decrement.
            bool isLastDomainUnloaded = Interlocked.Decrement(ref vn) == 0;
            RunAppDomainExit();
            if (isLastDomainUnloaded)
            {
                aik();
            }
        }
    }

    /// <summary>
    /// Does the same decrement and exit work as DomainUnload but without the once-only guard; any
    /// exception it raises is rethrown as a nested module-load exception that also carries
    /// innerException.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void CleanupModule(b.LanguageSupport* pLangSupport, Exception innerException)
    {
        try
        {
            bool isLastDomainUnloaded = Interlocked.Decrement(ref vn) == 0;
            RunAppDomainExit();
            if (isLastDomainUnloaded)
            {
                aik();
            }
        }
        catch (Exception ex)
        {
            ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Sets up the error handle inside the block and returns the same pointer.
    /// </summary>
    [SecurityCritical]
    internal static b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* pLangSupport)
    {
        ErrorHandleConstruct((dy*)pLangSupport);
        return pLangSupport;
    }

    /// <summary>
    /// Frees the error handle; LanguageSupportConstruct has to have run first so the first int
    /// holds a live handle.
    /// </summary>
    [SecurityCritical]
    internal static void LanguageSupportDestroy(b.LanguageSupport* pLangSupport)
    {
        ErrorHandleDestroy((dy*)pLangSupport);
    }

    /// <summary>
    /// Stores a generic failure message, increments vn and calls aih. On any exception it undoes
    /// the increment through CleanupModule, but only when the increment happened, and then throws a
    /// module-load exception with whatever message is in the handle at that moment, so a stage that
    /// replaced the message is the one named.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void LanguageSupportInitialize(b.LanguageSupport* pLangSupport)
    {
        bool countIncremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            ErrorHandleSetMessage((dy*)pLangSupport, "The C++ module failed to load.\n");
            // The increment sits in the finally block of an empty try inside a constrained region;
            // finally blocks there are not cut short by asynchronous thread aborts, so the
            // increment and countIncremented = true happen together.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref vn);
                countIncremented = true;
            }
            aih(pLangSupport);
        }
        catch (Exception ex)
        {
            // Calling CleanupModule without a prior increment would decrement vn below its
            // matching count.
            if (countIncremented)
            {
                CleanupModule(pLangSupport, ex);
            }
            ThrowModuleLoadException(ErrorHandleGetMessage((dy*)pLangSupport), ex);
        }
        catch
        {
            if (countIncremented)
            {
                CleanupModule(pLangSupport, null);
            }
            ThrowModuleLoadException(ErrorHandleGetMessage((dy*)pLangSupport), null);
        }
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its IntPtr value in the first 4
    /// bytes of the block, so later calls can find it from the native pointer alone.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static dy* ErrorHandleConstruct(dy* threadInitializationError)
    {
        IntPtr errorHandle = (IntPtr)GCHandle.Alloc(null);
        *(int*)threadInitializationError = (int)errorHandle;
        return threadInitializationError;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ErrorHandleDestroy(dy* threadInitializationError)
    {
        // Rebuilds the GCHandle from the stored int, frees it and then writes 0 over the slot, so
        // it no longer names the freed handle.
        IntPtr errorHandle = new IntPtr(*(int*)threadInitializationError);
        GCHandle handle = (GCHandle)errorHandle;
        handle.Free();
        *(int*)threadInitializationError = 0;
    }

    /// <summary>
    /// Replaces the handle's target with the new string and returns the same block pointer.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static dy* ErrorHandleSetMessage(dy* threadInitializationError, string message)
    {
        IntPtr errorHandle = new IntPtr(*(int*)threadInitializationError);
        GCHandle handle = (GCHandle)errorHandle;
        handle.Target = (object)message;
        return threadInitializationError;
    }

    /// <summary>
    /// Returns the current target cast to string; before any SetMessage call the target is the null
    /// set at construction, so null is returned.
    /// </summary>
    [SecuritySafeCritical]
    internal static string ErrorHandleGetMessage(dy* threadInitializationError)
    {
        IntPtr errorHandle = new IntPtr(*(int*)threadInitializationError);
        GCHandle handle = (GCHandle)errorHandle;
        return (string)handle.Target;
    }

    /// <summary>
    /// Rebuilds a GCHandle from lockHandle and returns it boxed as a ValueType, or null while
    /// lockHandle is null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ValueType GetLockHandle()
    {
        void* obj = lockHandle;
        if (obj != null)
        {
            return (ValueType)GCHandle.FromIntPtr(new IntPtr(obj));
        }
        return null;
    }

    /// <summary>
    /// Clears lockHandle before handing the new object to aix.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void SetLockObject(object value)
    {
        lockHandle = null;
        aix(value);
    }

    /// <summary>
    /// The lock counts as present whenever aiy returns non-null.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LockExists()
    {
        return aiy() != null;
    }

    /// <summary>
    /// Creates a lock object only when none exists, resetting the count to 0 at that moment, then
    /// counts this call. The first call leaves the count at 1 and a second call at 2, while the
    /// same object stays in place.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockReference()
    {
        if (!LockExists())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount += 1;
    }

    /// <summary>
    /// The count drops by one; aiz runs only when it reaches exactly 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLockReference()
    {
        lockRefCount -= 1;
        if (lockRefCount == 0)
        {
            aiz();
        }
    }

    /// <summary>
    /// Calls Monitor.Enter directly on aiy's result, which throws ArgumentNullException if there is
    /// no lock object; TryEnterLock checks LockExists first.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(aiy());
    }

    /// <summary>
    /// Has to pair with an earlier EnterLock on the same thread, since Monitor.Exit throws
    /// SynchronizationLockException otherwise.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(aiy());
    }

    /// <summary>
    /// Enters only when the lock exists and reports whether it did; _atexit_helper relies on this
    /// result to decide whether to touch the table at all.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool locked = false;
        if (LockExists())
        {
            EnterLock();
            locked = true;
        }
        return locked;
    }

    /// <summary>
    /// Exits only when the lock exists and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool unlock = false;
        if (LockExists())
        {
            ExitLock();
            unlock = true;
        }
        return unlock;
    }

    /// <summary>
    /// Adds a reference, which creates the lock on first use, then reports whether a lock object is
    /// present.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        return LockExists();
    }

    /// <summary>
    /// Releases one reference taken by InitializeLock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void UninitializeLock()
    {
        ReleaseLockReference();
    }

    /// <summary>
    /// Appends func to an on-exit table given by its encoded begin and end pointers and its
    /// capacity in 4-byte entries, under the module lock. It returns 0 on success, and -1 when func
    /// is null, when the lock does not exist, or when memory runs out. The table grows by
    /// reallocation, and both pointers are written back encoded.
    /// </summary>
    [SecurityCritical]
    internal static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, void** __ponexitend_e, void** __ponexitbegin_e)
    {
        void** posterior;
        void** first;
        delegate*<void> __retval = null;
        // A null callback is rejected before the lock is taken.
        if (func == null)
        {
            return -1;
        }
        // Without a lock object nothing is appended and __retval stays null.
        if (TryEnterLock())
        {
            try
            {
                first = (void**)DecodePointer((void*)*__ponexitbegin_e);
                posterior = (void**)DecodePointer((void*)*__ponexitend_e);
                // Byte length of the used part; shifting it right by 2 gives the entry count,
                // since each entry is 4 bytes.
                int sizeOfList = (int)((byte*)posterior - (byte*)first);
                // Grows once every slot is used: with capacity 32 and 32 entries, 31 < 32 holds
                // and the table grows; with 31 entries, 31 < 31 fails and the callback goes in
                // place.
                if (*__pexit_list_size - 1 < (uint)(sizeOfList >> 2))
                {
                    try
                    {
                        // The current capacity in bytes is the entry count times 4, and the table
                        // grows by that much again, up to 2048 bytes. With 32 entries it goes from
                        // 128 bytes to 256.
                        uint sizeToGrow = *__pexit_list_size * 4;
                        uint byteGrowth = ((sizeToGrow >= 2048) ? 2048u : sizeToGrow);
                        IntPtr handle = new IntPtr((void*)first);
                        // ReAllocHGlobal may move the block, so both pointers are rebuilt from the
                        // new base; the end keeps its byte offset from the start.
                        IntPtr resizedMem = Marshal.ReAllocHGlobal(handle, new IntPtr((int)(sizeToGrow + byteGrowth)));
                        posterior = (void**)((byte*)resizedMem.ToPointer() + sizeOfList);
                        first = (void**)resizedMem.ToPointer();
                        uint old_exit_list_size = *__pexit_list_size;
                        // The entry count grows by the same rule, capped at 512 entries: 32
                        // becomes 64, and 1024 becomes 1536.
                        uint maxGrowth = 512;
                        uint exitListGrowth = ((maxGrowth >= old_exit_list_size) ? old_exit_list_size : maxGrowth);
                        *__pexit_list_size = old_exit_list_size + exitListGrowth;
                    }
                    catch (OutOfMemoryException)
                    {
                        // Fallback when the larger growth fails: grow by only four entries (16
                        // bytes), moving the end pointer by the same byte offset onto the new
                        // block. If this also throws, the outer handler leaves __retval null.
                        IntPtr handle2 = new IntPtr((void*)first);
                        IntPtr resizedMem2 = Marshal.ReAllocHGlobal(handle2, new IntPtr((int)(*__pexit_list_size * 4 + 16)));
                        posterior = (void**)((byte*)resizedMem2.ToPointer() - (byte*)first + (byte*)posterior);
                        first = (void**)resizedMem2.ToPointer();
                        *__pexit_list_size = *__pexit_list_size + 4;
                    }
                }
                *posterior = func;
                // The callback is stored at the old end and the end moves one entry forward;
                // __retval becomes non-null only after the store, and the new begin and end are
                // then written back through EncodePointer.
                posterior = posterior + 1;
                __retval = func;
                *__ponexitbegin_e = (delegate*<void>*)EncodePointer(first);
                *__ponexitend_e = (delegate*<void>*)EncodePointer(posterior);
            }
            catch (OutOfMemoryException)
            {
            }
            finally
            {
                // Releases the lock on every path out of the try, including the swallowed
                // OutOfMemoryException.
                TryExitLock();
            }
        }
        // __retval stays null when the lock was missing or an OutOfMemoryException was caught, so
        // both cases return -1.
        if (__retval == null)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// With the lock in place, allocates a 128-byte table, stores its encoded start in vv and
    /// copies it to vw, sets vu to 32 entries and returns 1; if InitializeLock reports no lock it
    /// returns 0 and allocates nothing.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static int _initatexit_m()
    {
        int ___result = 0;
        if (InitializeLock())
        {
            IntPtr onexitTable = Marshal.AllocHGlobal(128);
            vv = (delegate*<void>*)EncodePointer(onexitTable.ToPointer());
            vw = vv;
            vu = 32;
            ___result = 1;
        }
        return ___result;
    }

    /// <summary>
    /// Same setup for the per-domain table fields, but it returns 1 even when InitializeLock
    /// reports no lock, in which case the fields are left untouched.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static int _initatexit_app_domain()
    {
        if (InitializeLock())
        {
            IntPtr onexitTable = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(onexitTable.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Gets the module containing the type b.ThisModule, which is the module whose metadata
    /// ResolveMethodPointer reads.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value it is given as a metadata method token, resolves that token in this
    /// module and returns the compiled entry point as a function pointer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr pv = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pv.ToPointer();
    }
}
