using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using System;
using System.Collections.Generic;
using System.IO;
using Windows.Graphics;
using WinRT.Interop;

namespace WinUILibrary;

public static class Libs
{
    /// <summary>
    /// The calling app's main window, set by the app. Dialogs without an owner are parented to it.
    /// </summary>
    public static Window? MainWindow { get; set; }

    /// <summary>
    /// Win32 の GWLP_HWNDPARENT：ウィンドウのオーナー
    /// </summary>
    private const int GWLP_HWNDPARENT = -8;

    /// <summary>
    /// owner のウィンドウを window の Win32 オーナーにする（モーダル表示の前提）
    /// </summary>
    public static void SetOwnership(AppWindow window, Window? owner)
    {
        if (owner == null) { return; }

        nint hwnd = Win32Interop.GetWindowFromWindowId(window.Id);
        Win32API.SetWindowLongPtr(hwnd, GWLP_HWNDPARENT, WindowNative.GetWindowHandle(owner));
    }

    /// <summary>
    /// owner の中央へ移動する（物理ピクセル、owner のあるディスプレイの作業領域内）
    /// </summary>
    public static void Center(Window window, Window? owner)
    {
        if (owner == null) { return; }

        AppWindow app = window.AppWindow;
        AppWindow parent = owner.AppWindow;
        RectInt32 area = DisplayArea.GetFromWindowId(parent.Id, DisplayAreaFallback.Nearest).WorkArea;

        int x = parent.Position.X + (parent.Size.Width - app.Size.Width) / 2;
        int y = parent.Position.Y + (parent.Size.Height - app.Size.Height) / 2;
        // 作業領域からはみ出さないように（大きすぎるときは左上を合わせる）
        x = Math.Max(area.Left(), Math.Min(x, area.Right() - app.Size.Width));
        y = Math.Max(area.Top(), Math.Min(y, area.Bottom() - app.Size.Height));
        app.Move(new PointInt32(x, y));
    }

    /// <summary>
    /// Item2 is true when every name stands as a file in the folder path; Item1 is the first name
    /// not found, or empty.
    /// </summary>
    public static (string, bool) ModuleExists(string path, List<string> names)
    {
        foreach (string name in names)
        {
            if (!File.Exists(Path.Combine(path, name)))
            {
                return (name, false);
            }
        }
        return (string.Empty, true);
    }
}
