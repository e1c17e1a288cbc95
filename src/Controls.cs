using System;

unsafe partial class Module1
{
    internal static AFX_MSGMAP* GdiButtonGetThisMessageMap()
    {
        return gdiButtonMessageMap;
    }

    internal static AFX_MSGMAP* ListBoxDDGetThisMessageMap()
    {
        return listBoxDDMessageMap;
    }

    internal static AFX_MSGMAP* MaskEditGetThisMessageMap()
    {
        return maskEditMessageMap;
    }

    internal static AFX_MSGMAP* WaitDlgGetThisMessageMap()
    {
        return waitDlgMessageMap;
    }

    /// <summary>
    /// Draws the image, a GDI+ image held in one of the button's slots, over the whole button.
    /// 0 draws nothing.
    /// </summary>
    internal static void abw(CGdiButton* @this, CDC* pDC, uint image)
    {
        if (image == 0)
        {
            return;
        }
        tagRECT rect;
        GetClientRect((HWND__*)((int*)@this)[8], &rect);
        int* bounds = (int*)&rect;
        // Slot 1 of a CDC is its HDC.
        Gdiplus.Graphics graphics;
        GdipCreateFromHDC((HDC__*)((int*)pDC)[1], (Gdiplus.GpGraphics**)&graphics);
        GdipDrawImageRect((Gdiplus.GpGraphics*)((int*)&graphics)[0], (Gdiplus.GpImage*)image, bounds[0], bounds[1], bounds[2] - bounds[0], bounds[3] - bounds[1]);
        GraphicsDestroy(&graphics);
    }

    /// <summary>
    /// Loads the PNG resource into slot 37 + index: its bytes are copied into global memory, and a
    /// stream over that memory gives the GDI+ bitmap. A missing resource leaves the slot as it is.
    /// </summary>
    internal static void acc(CGdiButton* @this, int index, uint resourceId)
    {
        HINSTANCE__* hInstance = GetModuleHandleW(null);
        HRSRC__* hResource;
        fixed (char* type = "PNG")
        {
            hResource = FindResourceW(hInstance, (char*)(ushort)resourceId, type);
        }
        if (hResource == null)
        {
            return;
        }
        uint imageSize = SizeofResource(hInstance, hResource);
        void* pResourceData = LockResource(LoadResource(hInstance, hResource));
        if (pResourceData == null)
        {
            return;
        }
        // 2 is GMEM_MOVEABLE.
        void* hBuffer = GlobalAlloc(2, imageSize);
        if (hBuffer == null)
        {
            return;
        }
        void* pBuffer = GlobalLock(hBuffer);
        if (pBuffer != null)
        {
            Buffer.MemoryCopy(pResourceData, pBuffer, imageSize, imageSize);
            IStream* pStream = null;
            if (CreateStreamOnHGlobal(hBuffer, 0, &pStream) == 0)
            {
                Gdiplus.GpBitmap* pBitmap = null;
                if (GdipCreateBitmapFromStream(pStream, &pBitmap) == Gdiplus.Status.Ok)
                {
                    ((int*)@this)[37 + index] = (int)pBitmap;
                }
                // Slot 2 of the stream's COM vtable is Release.
                ((delegate* unmanaged[Stdcall]<IStream*, uint>)(*(void***)pStream)[2])(pStream);
            }
            GlobalUnlock(hBuffer);
        }
        GlobalFree(hBuffer);
    }

    /// <summary>
    /// The layout after a resize: the text rectangle keeps the client area's width and one line's
    /// height, centred on the height, so the text sits in the middle of the edit.
    /// </summary>
    internal static void afc(CMskEdit* @this)
    {
        HWND__* hWnd = (HWND__*)((int*)@this)[8];
        // The rectangle goes to the window in a message's 32-bit lParam, so it lives in low memory.
        int* rect = (int*)@new(16);
        GetClientRect(hWnd, (tagRECT*)rect);
        HDC__* hDC = GetDC(hWnd);
        tagSIZE extent;
        fixed (char* sample = "0")
        {
            GetTextExtentPoint32W(hDC, sample, 1, &extent);
        }
        ReleaseDC(hWnd, hDC);
        int lineHeight = ((int*)&extent)[1];
        rect[1] = (rect[3] - lineHeight) / 2;
        rect[3] = rect[1] + lineHeight;
        // 0xB3 is EM_SETRECT.
        SendMessageW(hWnd, 0xB3, 0, (int)rect);
        delete(rect);
    }
}
