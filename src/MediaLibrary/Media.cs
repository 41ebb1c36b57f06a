/*
 * Binds a native media DLL through source-generated LibraryImport stubs, provides a stdcall
 * function that native code can call with a UTF-8 log message pointer, and checks for that DLL and
 * its companion DLLs at a given path through Libs.ModuleExists.
 */
using WinUILibrary;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MediaLibrary
{
    public partial class Media
    {
        public static bool SizeLocked = false;

        const string DllName = "MediaLibrary.dll";

        [LibraryImport(DllName)]
        public static unsafe partial void SetLogCallback(delegate* unmanaged[Stdcall]<nint, void> cb);

        [LibraryImport(DllName)]
        public static partial void InitPlayer();

        [LibraryImport(DllName)]
        public static partial void QuitPlayer();

        [LibraryImport(DllName)]
        [return: MarshalAs(UnmanagedType.U1)]
        public static partial bool VersionCheck();

        [LibraryImport(DllName)]
        internal static unsafe partial int GetMediaType(byte* path);

        /// <summary>
        /// Because it is static and marked UnmanagedCallersOnly, its address can be taken with
        /// &amp; and passed to SetLogCallback as a stdcall pointer.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        public static void OnLogReceived(nint pMessage)
        {
            var str = Marshal.PtrToStringUTF8(pMessage);
        }

        public static bool IsEnable(string path)
        {
            List<string> paths = [DllName, "SDL3.dll", "avcodec-63.dll", "avdevice-63.dll", "avfilter-12.dll", "avformat-63.dll", "avutil-61.dll", "swresample-7.dll", "swscale-10.dll"];

            return Libs.ModuleExists(path, paths).Item2;
        }
    }
}
