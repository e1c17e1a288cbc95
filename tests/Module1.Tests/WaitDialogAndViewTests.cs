/*
 * Drives a wait dialog built from raw slots through create and show calls. Show acts only when the
 * requested state differs from the one kept in slot 50. A second test checks the DPI scale read
 * from the environment.
 */
using System;
using Xunit;

public unsafe class WaitDialogAndViewTests
{
    [Fact]
    public void TheWaitDialogIsShownAndPaintedAtOnceThenHiddenAndItsStateAgainDoesNothing()
    {
        // 51 slots: slot 50, the state shown, is the last.
        CWaitDlg* dialog = (CWaitDlg*)Stand.New(51);
        Module1.DialogInitFields((CDialog*)dialog, 102);
        Assert.Equal(new[] { "window created: dialog 102 style 0x80C00000" }, Stand.Screen(() => Module1.DialogCreate((CDialog*)dialog, 102u, null)));
        Assert.Equal(new[] { "window shown: dialog 102", "window painted: dialog 102" }, Stand.Screen(() => Module1.WaitDlgShow(dialog, 1)));
        // Asking again for the state already shown prints nothing.
        Assert.Empty(Stand.Screen(() => Module1.WaitDlgShow(dialog, 1)));
        Assert.Equal(new[] { "window hidden: dialog 102" }, Stand.Screen(() => Module1.WaitDlgShow(dialog, 0)));
        Assert.Empty(Stand.Screen(() => Module1.WaitDlgShow(dialog, 0)));
    }

    [Fact]
    public void TheDpiScaleIsTheScreensDpiOver96()
    {
        Environment.SetEnvironmentVariable("WINHOST_DPI", "144");
        try
        {
            double x, y;
            Assert.Equal(1, Module1.GetDpiScale(null, &x, &y));
            // 144 / 96 = 1.5 on both axes; the window argument is null and the call returns 1.
            Assert.Equal(1.5, x);
            Assert.Equal(1.5, y);
        }
        finally
        {
            Environment.SetEnvironmentVariable("WINHOST_DPI", null);
        }
    }
}
