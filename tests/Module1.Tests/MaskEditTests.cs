/*
 * Exercises a masked edit control's focus and size handlers by looking them up in its message map
 * and recording the screen lines each call prints. Each control is raw memory of int slots,
 * initialised as a window and created as a 100 by 40 child, and tests set slots directly to choose
 * a branch. The focus tests need the application's main window from its InitInstance.
 */
using Xunit;

public unsafe class MaskEditTests
{
    private static CMskEdit* Edit(uint id)
    {
        // 38 slots: slot 37, the layout flag, is the last.
        CMskEdit* edit = (CMskEdit*)Stand.New(38);
        Module1.WndInitFields((CWnd*)edit, 0);
        Stand.Create(edit, id);
        return edit;
    }

    // 7 is WM_SETFOCUS.
    private static Module1.PointerHandler SetFocus => Stand.Handler<Module1.PointerHandler>(Module1.MaskEditGetThisMessageMap(), 7);

    [Fact]
    public void OnFocusATypedFieldClosesTheMainWindowsImeAndPutsTheCaretAtTheStartWithF2Posted()
    {
        Stand.MainWindow();
        CMskEdit* edit = Edit(401);
        // Type 1 together with slot 36 set to 1 takes the handler past the default handling: it
        // closes the main frame's IME, collapses the selection to 0, and posts the key message
        // that the test name calls F2.
        Module1.MaskEditSetType(edit, 1);
        ((int*)edit)[36] = 1;
        Assert.Equal(new[]
        {
            "default handling: edit 401",
            "IME closed: frame \"\"",
            "selection 0 to 0: edit 401",
            "caret scrolled into view: edit 401",
            "message posted: 0x0100 0x71 0x0 to edit 401"
        }, Stand.Screen(() => SetFocus(edit, null)));
    }

    [Fact]
    public void AnUntypedFieldOrOneWithoutAMainWindowLeavesTheImeAlone()
    {
        Stand.MainWindow();
        CMskEdit* edit = Edit(402);
        string[] defaultOnly = { "default handling: edit 402" };
        Assert.Equal(defaultOnly, Stand.Screen(() => SetFocus(edit, null)));
        Module1.MaskEditSetType(edit, 1);
        // The application's slot 7, its main window, as before InitInstance made one.
        int* app = (int*)Module1.theApp;
        int mainWnd = app[7];
        // Clearing slot 7 makes the typed field fall back to default handling only.
        app[7] = 0;
        try
        {
            Assert.Equal(defaultOnly, Stand.Screen(() => SetFocus(edit, null)));
        }
        finally
        {
            // The saved main window goes back so that later tests still find it.
            app[7] = mainWnd;
        }
    }

    [Fact]
    public void AfterTheDefaultSizingTheTextIsCentredOnlyWhileTheWindowExistsAndSlot37IsSet()
    {
        CMskEdit* edit = Edit(403);
        // 5 is WM_SIZE.
        var size = Stand.Handler<Module1.SizeHandler>(Module1.MaskEditGetThisMessageMap(), 5);
        Assert.Equal(new[] { "default handling: edit 403" }, Stand.Screen(() => size(edit, 0, 100, 40)));
        ((int*)edit)[37] = 1;
        // The text band is 28 - 12 = 16 high, centred in the 40-high window: (40 - 16) / 2 = 12 at
        // the top and 12 + 16 = 28 at the bottom.
        Assert.Equal(new[] { "default handling: edit 403", "text rectangle (0,12)-(100,28): edit 403" }, Stand.Screen(() => size(edit, 0, 100, 40)));
        // Once its window is destroyed, slot 8 is 0.
        ((int*)edit)[8] = 0;
        // Not even the default handling prints once slot 8 is 0.
        Assert.Empty(Stand.Screen(() => size(edit, 0, 100, 40)));
    }
}
