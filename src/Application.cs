using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

unsafe partial class Module1
{
    // The slots of a vtable, in the order the stand-in reads them (stubs/winhost.c).
    internal const int VtableGetMessageMap = 0;
    internal const int VtableInitInstance = 1;
    internal const int VtableExitInstance = 2;
    internal const int VtableOnNewDocument = 3;
    internal const int VtablePreCreateWindow = 4;
    internal const int VtableDoDataExchange = 5;
    internal const int VtableSize = 6;

    // The handler signatures of message map entries.
    internal const uint AfxSig_v_v = 1;
    internal const uint AfxSig_i_p = 2;
    internal const uint AfxSig_l_w_l = 3;
    internal const uint AfxSig_v_u_p = 4;
    internal const uint AfxSig_v_W = 5;
    internal const uint AfxSig_v_u_i_i = 6;

    // The handler types that the stand-in calls the tables' entries with.
    internal delegate void* ObjectHandler(void* @this);
    internal delegate int IntHandler(void* @this);
    internal delegate int PointerIntHandler(void* @this, void* p);
    internal delegate void PointerHandler(void* @this, void* p);
    internal delegate void VoidHandler(void* @this);
    internal delegate int MessageHandler(void* @this, uint wParam, int lParam);
    internal delegate void MouseHandler(void* @this, uint nFlags, CPoint point);
    internal delegate void SizeHandler(void* @this, uint nType, int cx, int cy);
    internal delegate void* CreateObjectHandler();

    // Every delegate whose native pointer is in a table, kept alive.
    internal static readonly List<Delegate> tableHandlers = new List<Delegate>();

    // The application object. MFC keeps its address in a slot, so it lives in the stand-in's memory.
    internal static CConvertPcpApp* theApp;

    // The program's tables, built once in the vtable stage of the module's load.
    internal static void** appVtable, docVtable, frameVtable, viewVtable, aboutVtable;
    internal static AFX_MSGMAP* appMessageMap, aboutMessageMap, viewMessageMap, mainFrameMessageMap;
    internal static AFX_MSGMAP* gdiButtonMessageMap, listBoxDDMessageMap, maskEditMessageMap, waitDlgMessageMap;
    internal static CRuntimeClass* docRuntimeClass, mainFrameRuntimeClass, viewRuntimeClass;

    internal static void InitializeProgramTables()
    {
        // 0x111 is WM_COMMAND and 57664 ID_APP_ABOUT; 1 is WM_CREATE, 5 WM_SIZE, 7 WM_SETFOCUS,
        // 8 WM_KILLFOCUS, 0x201 and 0x202 WM_LBUTTONDOWN and WM_LBUTTONUP.
        appMessageMap = BuildMessageMap((0x111, 57664, AfxSig_v_v, new VoidHandler(p => AppOnAppAbout((CConvertPcpApp*)p))));
        aboutMessageMap = BuildMessageMap();
        viewMessageMap = BuildMessageMap();
        mainFrameMessageMap = BuildMessageMap((1, 0, AfxSig_i_p, new PointerIntHandler((p, cs) => MainFrameOnCreate((CMainFrame*)p, (tagCREATESTRUCTW*)cs))));
        gdiButtonMessageMap = BuildMessageMap(
            (7, 0, AfxSig_l_w_l, new MessageHandler((p, w, l) => GdiButtonOnSetFocus((CGdiButton*)p, w, l))),
            (8, 0, AfxSig_l_w_l, new MessageHandler((p, w, l) => GdiButtonOnKillFocus((CGdiButton*)p, w, l))),
            (0x201, 0, AfxSig_v_u_p, new MouseHandler((p, flags, point) => GdiButtonOnLButtonDown((CGdiButton*)p, flags, point))),
            (0x202, 0, AfxSig_v_u_p, new MouseHandler((p, flags, point) => GdiButtonOnLButtonUp((CGdiButton*)p, flags, point))));
        listBoxDDMessageMap = BuildMessageMap();
        maskEditMessageMap = BuildMessageMap(
            (7, 0, AfxSig_v_W, new PointerHandler((p, oldWnd) => MaskEditOnSetFocus((CMskEdit*)p, (CWnd*)oldWnd))),
            (5, 0, AfxSig_v_u_i_i, new SizeHandler((p, type, cx, cy) => MaskEditOnSize((CMskEdit*)p, type, cx, cy))));
        waitDlgMessageMap = BuildMessageMap();
        appVtable = BuildVtable(
            (VtableGetMessageMap, new ObjectHandler(p => AppGetMessageMap((CConvertPcpApp*)p))),
            (VtableInitInstance, new IntHandler(p => AppInitInstance((CConvertPcpApp*)p))),
            (VtableExitInstance, new IntHandler(p => AppExitInstance((CConvertPcpApp*)p))));
        docVtable = BuildVtable((VtableOnNewDocument, new IntHandler(p => DocOnNewDocument((CConvertPcpDoc*)p))));
        frameVtable = BuildVtable(
            (VtableGetMessageMap, new ObjectHandler(p => MainFrameGetMessageMap((CMainFrame*)p))),
            (VtablePreCreateWindow, new PointerIntHandler((p, cs) => MainFramePreCreateWindow((CMainFrame*)p, (tagCREATESTRUCTW*)cs))));
        viewVtable = BuildVtable(
            (VtableGetMessageMap, new ObjectHandler(p => ViewGetMessageMap((CConvertPcpView*)p))),
            (VtablePreCreateWindow, new PointerIntHandler((p, cs) => ViewPreCreateWindow((CConvertPcpView*)p, (tagCREATESTRUCTW*)cs))),
            (VtableDoDataExchange, new PointerHandler((p, pDX) => ViewDoDataExchange((CConvertPcpView*)p, (CDataExchange*)pDX))));
        aboutVtable = BuildVtable(
            (VtableGetMessageMap, new ObjectHandler(p => AboutGetMessageMap((CAboutDlg*)p))),
            (VtableDoDataExchange, new PointerHandler((p, pDX) => AboutDoDataExchange((CAboutDlg*)p, (CDataExchange*)pDX))));
        docRuntimeClass = BuildRuntimeClass(() => CreateDocObject());
        mainFrameRuntimeClass = BuildRuntimeClass(() => CreateMainFrameObject());
        viewRuntimeClass = BuildRuntimeClass(() => CreateViewObject());
    }

    // The native pointer of a handler, whose delegate stays alive in tableHandlers.
    internal static void* TableEntry(Delegate handler)
    {
        tableHandlers.Add(handler);
        return Marshal.GetFunctionPointerForDelegate(handler).ToPointer();
    }

    // A vtable in low memory; the entries not given stay null, the base class's.
    internal static void** BuildVtable(params (int slot, Delegate handler)[] entries)
    {
        void** vtable = (void**)@new((uint)(VtableSize * sizeof(void*)));
        foreach ((int slot, Delegate handler) in entries)
        {
            vtable[slot] = TableEntry(handler);
        }
        return vtable;
    }

    /// <summary>
    /// A message map in low memory: 32 bytes an entry (message, code, first and last id,
    /// signature, a pad, then the handler's pointer), ended by an entry of zeros.
    /// </summary>
    internal static AFX_MSGMAP* BuildMessageMap(params (uint message, uint id, uint signature, Delegate handler)[] entries)
    {
        int* map = (int*)@new((uint)((entries.Length + 1) * 32));
        for (int i = 0; i < entries.Length; i++)
        {
            int* entry = map + i * 8;
            entry[0] = (int)entries[i].message;
            entry[2] = (int)entries[i].id;
            entry[3] = (int)entries[i].id;
            entry[4] = (int)entries[i].signature;
            *(void**)(entry + 6) = TableEntry(entries[i].handler);
        }
        return (AFX_MSGMAP*)map;
    }

    // A runtime class in low memory: the pointer of its CreateObject.
    internal static CRuntimeClass* BuildRuntimeClass(CreateObjectHandler createObject)
    {
        void** runtimeClass = (void**)@new((uint)sizeof(void*));
        runtimeClass[0] = TableEntry(createObject);
        return (CRuntimeClass*)runtimeClass;
    }

    internal static AFX_MSGMAP* AppGetThisMessageMap()
    {
        return appMessageMap;
    }

    internal static AFX_MSGMAP* AboutGetThisMessageMap()
    {
        return aboutMessageMap;
    }

    internal static AFX_MSGMAP* ViewGetThisMessageMap()
    {
        return viewMessageMap;
    }

    internal static AFX_MSGMAP* MainFrameGetThisMessageMap()
    {
        return mainFrameMessageMap;
    }

    // theApp's initializer, a per-process one: the object, then its destruction registered.
    internal static void InitializeTheApp()
    {
        // 77 slots: slot 76, the GDI+ token, is the last.
        theApp = AppConstruct((CConvertPcpApp*)@new(77 * 4));
        RegisterAtExit();
    }

    internal static CConvertPcpApp* AppConstruct(CConvertPcpApp* @this)
    {
        WinAppExConstruct((CWinAppEx*)@this, 1);
        ((int*)@this)[0] = (int)appVtable;
        return @this;
    }

    // At the module's exit: destroys theApp.
    internal static void agn()
    {
        AppDestroy(theApp);
    }

    /// <summary>
    /// Starts what the application uses (common controls, OLE, the registry key and profile, the
    /// menu, keyboard and tooltip managers, GDI+ with its token in slot 76), registers the
    /// single-document template and runs the command line; the main window it makes is shown.
    /// </summary>
    internal static int AppInitInstance(CConvertPcpApp* @this)
    {
        // The size, then 0xFF, ICC_WIN95_CLASSES.
        tagINITCOMMONCONTROLSEX initCtrls;
        ((int*)&initCtrls)[0] = sizeof(tagINITCOMMONCONTROLSEX);
        ((int*)&initCtrls)[1] = 0xFF;
        InitCommonControlsEx(&initCtrls);
        WinAppInitInstance((CWinApp*)@this);
        if (AfxOleInit() == 0)
        {
            // 100 is IDP_OLE_INIT_FAILED.
            AfxMessageBox(100, 0, uint.MaxValue);
            return 0;
        }
        AfxEnableControlContainer(null);
        fixed (char* registryKey = "Local AppWizard-Generated Applications")
        {
            SetRegistryKey((CWinApp*)@this, registryKey);
        }
        // The four most recent files.
        LoadStdProfileSettings((CWinApp*)@this, 4);
        InitContextMenuManager((CWinAppEx*)@this);
        InitKeyboardManager((CWinAppEx*)@this);
        InitTooltipManager((CWinAppEx*)@this);
        // Slot 6 of the tooltip parameters is the visual manager's theme; 0xFFFF is every tooltip
        // type.
        int* ttParamsSlots = stackalloc int[13];
        CMFCToolTipInfo* ttParams = ToolTipInfoConstruct((CMFCToolTipInfo*)ttParamsSlots);
        ((int*)ttParams)[6] = 1;
        SetTooltipParams(GetTooltipManager((CWinAppEx*)@this), 0xFFFF, ToolTipCtrlClass(), ttParams);
        // GDI+ version 1, with its background thread and codecs.
        Gdiplus.GdiplusStartupInput gdiplusStartupInput = default;
        ((int*)&gdiplusStartupInput)[0] = 1;
        GdiplusStartup((uint*)&((int*)@this)[76], &gdiplusStartupInput, null);
        // 34 slots, and 128 is IDR_MAINFRAME, the resources of document, frame and view.
        CSingleDocTemplate* pDocTemplate = (CSingleDocTemplate*)@new(34 * 4);
        DocTemplateInitFields((CDocTemplate*)pDocTemplate, 0);
        SingleDocTemplateConstruct(pDocTemplate, 128, docRuntimeClass, mainFrameRuntimeClass, viewRuntimeClass);
        AddDocTemplate((CWinApp*)@this, (CDocTemplate*)pDocTemplate);
        // The 11 slots of a CCommandLineInfo.
        int* cmdInfoSlots = stackalloc int[11];
        CCommandLineInfo* cmdInfo = CommandLineInfoConstruct((CCommandLineInfo*)cmdInfoSlots);
        ParseCommandLine((CWinApp*)@this, cmdInfo);
        int processed = ProcessShellCommand((CWinApp*)@this, cmdInfo);
        CommandLineInfoDestroy(cmdInfo);
        if (processed == 0)
        {
            return 0;
        }
        // 5 is SW_SHOW.
        CWnd* pMainWnd = AfxGetMainWnd();
        WndShowWindow(pMainWnd, 5);
        UpdateWindow((HWND__*)((int*)pMainWnd)[8]);
        return 1;
    }

    internal static void AppOnAppAbout(CConvertPcpApp* @this)
    {
        // The slots of a CDialogEx, on the stack for the modal loop.
        int* aboutDlgSlots = stackalloc int[50];
        CAboutDlg* aboutDlg = (CAboutDlg*)aboutDlgSlots;
        DialogInitFields((CDialog*)aboutDlg, 100);
        AboutConstruct(aboutDlg);
        DialogDoModal((CDialog*)aboutDlg);
        DialogDestroy((CDialog*)aboutDlg);
    }

    // The About box: the dialog of template 100, IDD_ABOUTBOX.
    internal static CAboutDlg* AboutConstruct(CAboutDlg* @this)
    {
        DialogExConstruct((CDialogEx*)@this, 100, null);
        ((int*)@this)[0] = (int)aboutVtable;
        return @this;
    }

    internal static CConvertPcpDoc* yj(CConvertPcpDoc* @this)
    {
        DocumentConstruct((CDocument*)@this);
        ((int*)@this)[0] = (int)docVtable;
        return @this;
    }

    internal static CConvertPcpView* zz(CConvertPcpView* @this)
    {
        // 101 is the form's dialog template.
        FormViewConstruct((CFormView*)@this, 101);
        ((int*)@this)[0] = (int)viewVtable;
        return @this;
    }

    internal static CMainFrame* adm(CMainFrame* @this)
    {
        FrameWndExConstruct((CFrameWndEx*)@this);
        MenuBarConstruct((CMFCMenuBar*)((byte*)@this + 1052));
        ToolBarConstruct((CMFCToolBar*)((byte*)@this + 4436));
        ((int*)@this)[0] = (int)frameVtable;
        return @this;
    }

    // The main window: slot 7 of the current thread, which is the application.
    internal static CWnd* AfxGetMainWnd()
    {
        CWinThread* pThread = AfxGetThread();
        return pThread == null ? null : (CWnd*)((int*)pThread)[7];
    }
}
