using System.Linq;
using Xunit;

public unsafe class GdiButtonTests
{
    // The resources 201 to 206 are PNG images of 10x8, 20x16, 30x24, 40x32, 50x40 and 60x48 pixels.
    private static CGdiButton* Button(uint id)
    {
        // 44 slots: slot 43, the image that overrides the state, is the last.
        CGdiButton* button = (CGdiButton*)Stand.New(44);
        Module1.GdiButtonInitFields(button, 0);
        Stand.Create(button, id);
        return button;
    }

    // What drawing the button in the item state shows: the pixel size of the image drawn.
    private static string Draw(CGdiButton* button, int itemState)
    {
        int* drawItem = stackalloc int[12];
        drawItem[4] = itemState;
        drawItem[6] = (int)Module1.GetDC((HWND__*)((int*)button)[8]);
        string[] lines = Stand.Screen(() => Module1.GdiButtonDrawItem(button, (tagDRAWITEMSTRUCT*)drawItem));
        return lines.Length == 0 ? "nothing" : lines.Single().Split(' ')[2];
    }

    [Fact]
    public void TheImagesLoadedFromResourcesAreDrawnOverTheButtonForItsState()
    {
        CGdiButton* button = Button(301);
        Module1.GdiButtonLoadImages(button, 201, 202, 203, 204, 205);
        int* drawItem = stackalloc int[12];
        drawItem[6] = (int)Module1.GetDC((HWND__*)((int*)button)[8]);
        Assert.Equal(new[] { "image drawn: 10x8 pixels into (0,0) 100x40 on edit 301" },
            Stand.Screen(() => Module1.GdiButtonDrawItem(button, (tagDRAWITEMSTRUCT*)drawItem)));
        // 1 is ODS_SELECTED.
        Assert.Equal("30x24", Draw(button, 1));
    }

    [Fact]
    public void TheImageIsPickedInItsOrderAndAMissingResourceLeavesNothingToDraw()
    {
        CGdiButton* button = Button(302);
        ((int*)button)[34] = 1;
        Module1.GdiButtonLoadImages(button, 201, 299, 203, 204, 205);
        Assert.Equal(0, ((int*)button)[34]);
        Assert.Equal(0, ((int*)button)[38]);
        // 0x10 is ODS_FOCUS: the focus image.
        Assert.Equal("50x40", Draw(button, 0x10));
        // The focus flag's image, the missing one: nothing.
        ((int*)button)[32] = 1;
        Assert.Equal("nothing", Draw(button, 0));
        ((int*)button)[32] = 0;
        // Toggled: the image of index 4, which only the button's own code loads.
        Module1.acc(button, 4, 206);
        ((int*)button)[34] = 1;
        ((int*)button)[33] = 1;
        Assert.Equal("60x48", Draw(button, 0));
        Assert.Equal("30x24", Draw(button, 0x11));
        Module1.WndDisable((CWnd*)button);
        Assert.Equal("40x32", Draw(button, 0x11));
        ((int*)button)[43] = ((int*)button)[37];
        Assert.Equal("10x8", Draw(button, 0x11));
    }

    [Fact]
    public void AFocusChangeRepaintsOnceAndAClickFlipsAToggleButtonOnce()
    {
        CGdiButton* button = Button(303);
        // 7 and 8 are WM_SETFOCUS and WM_KILLFOCUS, 0x201 and 0x202 the left button down and up.
        var setFocus = Stand.Handler<Module1.MessageHandler>(Module1.GdiButtonGetThisMessageMap(), 7);
        var killFocus = Stand.Handler<Module1.MessageHandler>(Module1.GdiButtonGetThisMessageMap(), 8);
        var down = Stand.Handler<Module1.MouseHandler>(Module1.GdiButtonGetThisMessageMap(), 0x201);
        var up = Stand.Handler<Module1.MouseHandler>(Module1.GdiButtonGetThisMessageMap(), 0x202);
        string repaint = "window to repaint: edit 303", defaultHandling = "default handling: edit 303";
        Assert.Equal(new[] { repaint }, Stand.Screen(() => setFocus(button, 0, 0)));
        Assert.Empty(Stand.Screen(() => setFocus(button, 0, 0)));
        Assert.Equal(1, ((int*)button)[32]);
        Assert.Equal(new[] { repaint }, Stand.Screen(() => killFocus(button, 0, 0)));
        Assert.Empty(Stand.Screen(() => killFocus(button, 0, 0)));
        // Not a toggle button: the click is only the default handling's.
        Assert.Equal(new[] { defaultHandling, defaultHandling }, Stand.Screen(() => { down(button, 0, default); up(button, 0, default); }));
        Assert.Equal(0, ((int*)button)[33]);
        ((int*)button)[34] = 1;
        Assert.Equal(new[] { defaultHandling, repaint, defaultHandling }, Stand.Screen(() => { down(button, 0, default); up(button, 0, default); }));
        Assert.Equal(1, ((int*)button)[33]);
        // A button-up without its button-down flips nothing.
        Assert.Equal(new[] { defaultHandling }, Stand.Screen(() => up(button, 0, default)));
        Assert.Equal(1, ((int*)button)[33]);
    }
}
