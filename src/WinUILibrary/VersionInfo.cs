using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace WinUILibrary
{
    /// <summary>
    /// Plain data holder filled by the caller. Only IconImage is declared nullable.
    /// </summary>
    public class VersionInfo
    {
        public Window Owner;
        public string VectorUrl;
        public string Title;
        public string Copyright;
        public string Proxy;
        public Version Version;
        public BitmapImage? IconImage;
    }
}
