/*
 * Declares the user32, shell32 and gdi32 entry points used for window ownership, layered windows
 * and shell thumbnails. GetShellThumbnailBytes gets an IShellItemImageFactory for a path and calls
 * its GetImage slot through the raw vtable to obtain an HBITMAP. It reads the bitmap's size with
 * GetObject, copies the pixels into a top-down 32-bit buffer with GetDIBits, and wraps them in a
 * SoftwareBitmap. Its finally block deletes the bitmap handle and releases the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;

namespace WinUILibrary;

public static partial class Win32API
{
    /// <summary>
    /// Index and style bit for making a window layered; SetLayeredWindowAttributes with LWA_ALPHA
    /// then uses bAlpha as the whole window's opacity.
    /// </summary>
    public const int GWL_EXSTYLE = -20;
    public const nint WS_EX_LAYERED = 0x00080000;
    public const uint LWA_ALPHA = 0x00000002;

    /// <summary>
    /// Pointer-sized versions, so handles stored as window data, such as an owner HWND, keep their
    /// full width.
    /// </summary>
    [LibraryImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
    public static partial nint GetWindowLongPtr(nint hWnd, int nIndex);

    [LibraryImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
    public static partial nint SetWindowLongPtr(nint hWnd, int nIndex, nint dwNewLong);

    [LibraryImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    public static partial bool SetLayeredWindowAttributes(nint hwnd, uint crKey, byte bAlpha, uint dwFlags);

    /// <summary>
    /// Returns an HRESULT, where a negative value is a failure. On success ppv holds the requested
    /// interface with one reference the caller must release.
    /// </summary>
    [LibraryImport("shell32.dll", StringMarshalling = StringMarshalling.Utf16)]
    private static partial int SHCreateItemFromParsingName(string pszPath, nint pbc, in Guid riid, out nint ppv);

    [LibraryImport("gdi32.dll", EntryPoint = "GetObjectW")]
    private static unsafe partial int GetObject(nint h, int c, void* pv);

    [LibraryImport("gdi32.dll")]
    private static unsafe partial int GetDIBits(nint hdc, nint hbm, uint start, uint cLines, void* lpvBits, BITMAPINFOHEADER* lpbmi, uint usage);

    [LibraryImport("gdi32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static partial bool DeleteObject(nint ho);

    [LibraryImport("user32.dll")]
    private static partial nint GetDC(nint hWnd);

    [LibraryImport("user32.dll")]
    private static partial int ReleaseDC(nint hWnd, nint hDC);

    /// <summary>
    /// Passed by value to GetImage, as in the native signature.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct SIZE { public int cx, cy; }

    /// <summary>
    /// Field order follows the GDI BITMAP structure so GetObject can fill it; only the width and
    /// height are read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct BITMAP { public int bmType, bmWidth, bmHeight, bmWidthBytes; public ushort bmPlanes, bmBitsPixel; public nint bmBits; }

    [StructLayout(LayoutKind.Sequential)]
    private struct BITMAPINFOHEADER { public uint biSize; public int biWidth, biHeight; public ushort biPlanes, biBitCount; public uint biCompression, biSizeImage; public int biXPelsPerMeter, biYPelsPerMeter; public uint biClrUsed, biClrImportant; }

    private static readonly Guid IID_IShellItemImageFactory = new("bcc18b79-ba16-442f-80c4-8a59c30c463b");

    /// <summary>
    /// シェルのサムネイル（動画・音楽ファイル）を Bgra8 premultiplied の SoftwareBitmap にする。
    /// シェルが返さないときは null
    /// </summary>
    public static unsafe SoftwareBitmap? GetShellThumbnailBytes(string path, int width, int height)
    {
        // With no factory there is nothing to release. Returning before the try keeps the finally
        // block from calling Release through a zero pointer.
        if (SHCreateItemFromParsingName(path, 0, IID_IShellItemImageFactory, out nint factory) < 0 || factory == 0)
        {
            return null;
        }
        // Stays 0 until GetImage succeeds, which tells the finally block whether there is a bitmap
        // to delete.
        nint hbitmap = 0;
        try
        {
            // IShellItemImageFactory の vtable: QueryInterface, AddRef, Release, GetImage
            var getImage = (delegate* unmanaged[Stdcall]<nint, SIZE, int, nint*, int>)(*(nint**)factory)[3];
            // SIIGBF_RESIZETOFIT (0)
            if (getImage(factory, new SIZE { cx = width, cy = height }, 0, &hbitmap) < 0 || hbitmap == 0)
            {
                return null;
            }
            BITMAP bmp;
            // Reads the bitmap's actual size, which can be smaller than requested because the
            // image is shrunk to fit.
            GetObject(hbitmap, sizeof(BITMAP), &bmp);
            // Uses the absolute height because a bitmap can report a negative (top-down) height.
            int w = bmp.bmWidth, h = Math.Abs(bmp.bmHeight);
            // 32bpp BI_RGB, negative height reads the rows top-down
            var header = new BITMAPINFOHEADER { biSize = (uint)sizeof(BITMAPINFOHEADER), biWidth = w, biHeight = -h, biPlanes = 1, biBitCount = 32 };
            // Four bytes per pixel for the 32-bit request: a 160x90 image needs 57,600 bytes.
            byte[] pixels = new byte[w * h * 4];
            // The screen DC only supplies the device context that GetDIBits needs, and it is
            // released right after the copy.
            nint hdc = GetDC(0);
            int lines;
            fixed (byte* p = pixels)
            {
                // Usage 0 is DIB_RGB_COLORS. The result is the number of scan lines copied, and 0
                // means failure.
                lines = GetDIBits(hdc, hbitmap, 0, (uint)h, p, &header, 0);
            }
            ReleaseDC(0, hdc);
            if (lines == 0)
            {
                return null;
            }
            // CreateCopyFromBuffer copies the pixels, so the managed array and the HBITMAP are not
            // needed after this.
            return SoftwareBitmap.CreateCopyFromBuffer(pixels.AsBuffer(), BitmapPixelFormat.Bgra8, w, h, BitmapAlphaMode.Premultiplied);
        }
        finally
        {
            // Runs after every return inside the try, including the early ones, whenever GetImage
            // produced a handle.
            if (hbitmap != 0)
            {
                DeleteObject(hbitmap);
            }
            // IUnknown::Release
            ((delegate* unmanaged[Stdcall]<nint, uint>)(*(nint**)factory)[2])(factory);
        }
    }
}
