/*
 * Produces thumbnails for local files, choosing the source by file extension. Image files are
 * decoded and scaled in-process, video and audio files are passed to
 * Win32API.GetShellThumbnailBytes, and any other extension yields null. GetThumbnailBitmapAsync
 * returns the raw SoftwareBitmap, while GetThumbnailUnifiedAsync uses the same dispatch but passes
 * each result through MediaLibrary.Util.ConvertToImageSourceAsync to get a SoftwareBitmapSource.
 */
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace WinUILibrary;

public static class Thumbnail
{
    /// <summary>
    /// The comparer ignores case, so ".JPG" matches ".jpg". Entries keep the leading dot because
    /// Path.GetExtension returns it that way.
    /// </summary>
    private static readonly HashSet<string> IsImageExts = new(StringComparer.OrdinalIgnoreCase)
    {
        ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tiff", ".tif", ".webp", ".heic"
    };

    private static readonly HashSet<string> IsAudioExts = new(StringComparer.OrdinalIgnoreCase)
    {
        ".mp3", ".m4a", ".flac", ".wma"
    };

    private static readonly HashSet<string> IsVideoExts = new(StringComparer.OrdinalIgnoreCase)
    {
        ".mp4", ".mkv", ".avi", ".wmv", ".mov"
    };

    /// <summary>
    /// 主入口：根据路径生成缩略图
    /// </summary>
    public static async Task<SoftwareBitmap> GetThumbnailBitmapAsync(string path, int width, int height)
    {
        // A path without an extension gives an empty string, which matches no set, so the method
        // returns null.
        var ext = Path.GetExtension(path);

        if (IsImageExts.Contains(ext))
        {
            return await CreateThumbnailFromBitmapAsync(path, width, height);
        }
        else if (IsVideoExts.Contains(ext))
        {
            return Win32API.GetShellThumbnailBytes(path, width, height);
        }
        else if (IsAudioExts.Contains(ext))
        {
            return Win32API.GetShellThumbnailBytes(path, width, height);
        }
        return null;
    }
    public static async Task<SoftwareBitmapSource> GetThumbnailUnifiedAsync(string path, int width, int height)
    {
        var ext = Path.GetExtension(path);

        if (IsImageExts.Contains(ext))
        {
            return await CreateThumbnailFromImageAsync(path, width, height);
        }
        else if (IsVideoExts.Contains(ext))
        {
            return await MediaLibrary.Util.ConvertToImageSourceAsync(Win32API.GetShellThumbnailBytes(path, width, height));
        }
        else if (IsAudioExts.Contains(ext))
        {
            return await MediaLibrary.Util.ConvertToImageSourceAsync(Win32API.GetShellThumbnailBytes(path, width, height));
        }

        return null;
    }

    /// <summary>
    /// 从图片文件解码并缩放为 SoftwareBitmap
    /// </summary>
    private static async Task<SoftwareBitmap> CreateThumbnailFromBitmapAsync(string path, int width, int height)
    {
        using IRandomAccessStream stream = File.OpenRead(path).AsRandomAccessStream();
        var decoder = await BitmapDecoder.CreateAsync(stream);

        // Width and height are applied independently, so aspect ratio is not preserved: a 400x300
        // image requested at 100x100 comes out 100x100, stretched.
        var transform = new BitmapTransform
        {
            ScaledWidth = (uint)width,
            ScaledHeight = (uint)height,
            InterpolationMode = BitmapInterpolationMode.Fant
        };

        // The pixels are fully decoded before the using scope disposes the stream at method exit.
        // Bgra8 with premultiplied alpha is the format XAML's SoftwareBitmapSource requires.
        return await decoder.GetSoftwareBitmapAsync(
            BitmapPixelFormat.Bgra8,
            BitmapAlphaMode.Premultiplied,
            transform,
            ExifOrientationMode.RespectExifOrientation,
            ColorManagementMode.DoNotColorManage
        );
    }

    private static async Task<SoftwareBitmapSource> CreateThumbnailFromImageAsync(string path, int width, int height)
    {
        // Wraps the scaled bitmap so the unified path returns the same display type for every
        // media kind.
        return await MediaLibrary.Util.ConvertToImageSourceAsync(await CreateThumbnailFromBitmapAsync(path, width, height));
    }
}
