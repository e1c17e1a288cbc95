/*
 * Gives the module's pointers their types. Most structs are empty, so they carry no layout and are
 * used through pointers. The few with a fixed Size are declared as locals, so their Size is the
 * space the native calls write into. The enums hold the values the load code compares, such as the
 * native startup state that the staged load moves forward.
 */
using System.Runtime.InteropServices;

// The native types the module names, as plain structs: raw memory that the code reads through
// 32-bit int slots. A size is given where the module keeps one on its stack.

internal struct _BLENDFUNCTION { }
internal struct _EXCEPTION_POINTERS { }
internal struct _GUID { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct AFX_MODULE_STATE { }
internal struct AFX_MSGMAP { }
internal struct CAboutDlg { }
internal struct CArchive { }
internal struct CButton { }
internal struct CCmdTarget { }
internal struct CCommandLineInfo { }
internal struct CContextMenuManager { }
internal struct CConvertPcpApp { }
internal struct CConvertPcpDoc { }
internal struct CConvertPcpView { }
internal struct CDataExchange { }
internal struct CDC { }
internal struct CDialog { }
internal struct CDialogEx { }
internal struct CDialogImpl { }
internal struct CDockablePane { }
internal struct CDockingManager { }
internal struct CDocTemplate { }
internal struct CDumpContext { }
internal struct CEdit { }
internal struct CException { }
internal struct CFileDialog { }
internal struct CFileFind { }
internal struct CFolderPickerDialog { }
internal struct CFont { }
internal struct CFormView { }
internal struct CFrameImpl { }
internal struct CFrameWnd { }
internal struct CFrameWndEx { }
internal struct CGdiButton { }
internal struct CGdiObject { }
internal struct CList { }
internal struct CListBox { }
internal struct CListBoxDD { }
internal struct CMainFrame { }
internal struct CMFCButton { }
internal struct CMFCMenuBar { }
internal struct CMFCPopupMenu { }
internal struct CMFCToolBar { }
internal struct CMFCToolBarButton { }
internal struct CMFCToolBarImages { }
internal struct CMFCToolBarsCustomizeDialog { }
internal struct CMFCToolTipInfo { }
internal struct CMskEdit { }
internal struct CObject { }
internal struct COccManager { }
internal struct CPane { }
internal struct CPaneFrameWnd { }
internal struct CRecentDockSiteInfo { }
internal struct CRect { }
internal struct CRuntimeClass { }
internal struct CScrollView { }
internal struct CSingleDocTemplate { }
internal struct CStatic { }
internal struct CStringArray { }
internal struct CToolTipCtrl { }
internal struct CTooltipManager { }
internal struct CView { }
internal struct CWaitDlg { }
internal struct CWinApp { }
internal struct CWinAppEx { }
internal struct CWinThread { }
internal struct CWnd { }
internal struct dy { }
internal struct HBITMAP__ { }
internal struct HBRUSH__ { }
internal struct HDC__ { }
internal struct HDROP__ { }
internal struct HIMC__ { }
internal struct HINSTANCE__ { }
internal struct HRGN__ { }
internal struct HRSRC__ { }
internal struct HWND__ { }
internal struct IDispatch { }
internal struct IStream { }
internal struct tagCREATESTRUCTW { }
internal struct tagDRAWITEMSTRUCT { }
/// <summary>
/// 8 bytes, two ints: the size slot, which AppInitInstance fills with sizeof of this struct (8),
/// then the control class flags.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct tagINITCOMMONCONTROLSEX { }
internal struct tagMSG { }
internal struct tagOFNW { }
internal struct tagPOINT { }
/// <summary>
/// 16 bytes, four ints: left, top, right, bottom. afc centres a line by rewriting the top and
/// bottom. With a client bottom of 40 and a line height of 16, the top becomes (40 - 16) / 2 = 12
/// and the bottom 12 + 16 = 28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagRECT { }
/// <summary>
/// 8 bytes, the width then the height; afc reads slot 1, the height of the sample character, as the
/// line height.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct tagSIZE { }
internal struct tagTOOLINFOW { }
internal struct tagTRACKMOUSEEVENT { }
internal struct tagVARIANT { }
internal struct tm { }

internal struct CDocument
{
    internal struct CDocumentAdapter { }
}

// Passed by value to a button handler: the two ints of a point.
internal struct CPoint
{
    internal int x;
    internal int y;
}

internal struct CMFCVisualManagerOffice2007
{
    internal enum Style { }
}

internal enum AFX_DOCK_TYPE { }

internal enum AFX_SMARTDOCK_THEME { }

/// <summary>
/// The members keep their implicit values 0, 1 and 2, so a zeroed field reads as __uninitialized.
/// aih stops with R6031 on __initializing. It moves __uninitialized to __initialized and marks this
/// domain as the one whose unload shuts the native runtime down. __initialized is left as it is.
/// </summary>
internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

namespace ATL
{
    internal struct an { }
    internal struct av { }
    internal struct IAtlStringMgr { }
    internal struct IDocument { }
}

namespace Gdiplus
{
    internal enum Status
    {
        /// <summary>
        /// Ok is 0, the one status the code tests. acc stores the bitmap only when creating it from
        /// the stream returns Ok.
        /// </summary>
        Ok
    }

    internal enum InterpolationMode { }

    internal enum PixelOffsetMode { }

    // GdiplusVersion, DebugEventCallback, SuppressBackgroundThread, SuppressExternalCodecs.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct GdiplusStartupInput { }

    internal struct GdiplusStartupOutput { }

    internal struct GpBitmap { }

    internal struct GpGraphics { }

    internal struct GpImage { }

    // Slot 0 holds the native graphics, slot 1 the last status.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct Graphics { }
}
