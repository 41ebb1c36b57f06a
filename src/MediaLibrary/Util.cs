/*
 * Formats play times as clock text and turns video frames into images that XAML can show.
 * GetThumbnailsAsync wraps the file in a one-clip MediaComposition and decodes one SoftwareBitmap
 * per requested time, in the order given. ConvertToBitmapImageAsync (via a PNG stream) or
 * ConvertToImageSourceAsync (via SoftwareBitmapSource) can then turn each bitmap into an image
 * source.
 */
using Microsoft.UI.Xaml.Media.Imaging;

using Windows.Graphics.Imaging;
using Windows.Media.Editing;
using Windows.Storage;
using Windows.Storage.Streams;

namespace MediaLibrary
{
	/// <summary>時刻表示とサムネイル画像の共通処理</summary>
	public static class Util
	{
		/// <summary>秒を "m:ss"（1時間以上は "h:mm:ss"）にします。端数は切り捨て</summary>
		public static string TimeConvert(double seconds)
		{
			// Casting to long truncates the fraction, so 65.9 becomes 65 and is shown as "1:05".
			long total = (long)seconds;
			long h = total / 3600;
			// The hours are split off first, so the minutes wrap at 60: 3725 s gives h 1, m 62 %
			// 60 = 2, s 5, so "1:02:05".
			long m = total / 60 % 60;
			long s = total % 60;
			// Without hours the minutes are not zero-padded: 600 s gives "10:00".
			return (0 < h) ? $"{h}:{m:00}:{s:00}" : $"{m}:{s:00}";
		}

		/// <summary>指定秒ごとの動画フレームを同じ順序で取得します</summary>
		/// <param name="videoPath">動画ファイルパス</param>
		/// <param name="targetSeconds">取得する時刻（秒）</param>
		/// <param name="minWidth">画像の幅（高さは動画の縦横比）</param>
		/// <param name="progress">進捗（0～100）</param>
		/// <param name="token">キャンセルトークン（フレームごとに確認）</param>
		public static async Task<List<SoftwareBitmap>> GetThumbnailsAsync(string videoPath, List<double> targetSeconds, int minWidth, IProgress<int>? progress, CancellationToken? token)
		{
			List<SoftwareBitmap> bitmaps = [];
			StorageFile file = await StorageFile.GetFileFromPathAsync(videoPath);
			MediaClip clip = await MediaClip.CreateFromFileAsync(file);
			MediaComposition composition = new();
			composition.Clips.Add(clip);

			var video = clip.GetVideoEncodingProperties();
			// Keeps the video's aspect ratio at the requested width, and Math.Max(1u, …) avoids
			// dividing by zero when the width is reported as 0. Example: width 160 for a 1920x1080
			// video gives 160 * 1080 / 1920 = 90.
			int height = (int)Math.Round((double)minWidth * video.Height / Math.Max(1u, video.Width));

			// With an empty list only this 0 is reported.
			progress?.Report(0);
			for (int i = 0; i < targetSeconds.Count; i++)
			{
				// Checked before each frame, so cancelling throws OperationCanceledException and
				// the bitmaps already decoded are not returned.
				token?.ThrowIfCancellationRequested();
				// NearestFrame asks for the frame closest to the time. The thumbnail stream is
				// disposed at the end of each pass, after it is decoded.
				using var stream = await composition.GetThumbnailAsync(TimeSpan.FromSeconds(targetSeconds[i]), minWidth, height, VideoFramePrecision.NearestFrame);
				var decoder = await BitmapDecoder.CreateAsync(stream);
				bitmaps.Add(await decoder.GetSoftwareBitmapAsync());
				// Integer percentage of frames done: with 3 targets this reports 33, 66, 100.
				progress?.Report((i + 1) * 100 / targetSeconds.Count);
			}
			return bitmaps;
		}

		/// <summary>SoftwareBitmap を PNG にして BitmapImage にします</summary>
		public static async Task<BitmapImage> ConvertToBitmapImageAsync(SoftwareBitmap bitmap)
		{
			using var stream = new InMemoryRandomAccessStream();
			var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
			encoder.SetSoftwareBitmap(bitmap);
			await encoder.FlushAsync();
			// The encoder leaves the position at the end of the stream, so rewinding lets
			// SetSourceAsync read the PNG from its start.
			stream.Seek(0);

			var image = new BitmapImage();
			await image.SetSourceAsync(stream);
			return image;
		}

		/// <summary>SoftwareBitmap を表示用の SoftwareBitmapSource にします（null は null）</summary>
		public static async Task<SoftwareBitmapSource?> ConvertToImageSourceAsync(SoftwareBitmap? bitmap)
		{
			if (null == bitmap) return null;

			// SoftwareBitmapSource は Bgra8 premultiplied のみ受け付ける
			if (bitmap.BitmapPixelFormat != BitmapPixelFormat.Bgra8
			|| bitmap.BitmapAlphaMode != BitmapAlphaMode.Premultiplied)
			{
				// Convert returns a new bitmap; the caller's bitmap is left as it was.
				bitmap = SoftwareBitmap.Convert(bitmap, BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
			}
			var source = new SoftwareBitmapSource();
			await source.SetBitmapAsync(bitmap);
			return source;
		}
	}
}
