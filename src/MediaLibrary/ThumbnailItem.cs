using Microsoft.UI.Xaml.Media.Imaging;

namespace MediaLibrary
{
	/// <summary>スライダーのプレビュー画像</summary>
	public class ThumbnailItem
	{
		/// <summary>プレビュー画像</summary>
		public BitmapImage? Seen { get; set; }
		/// <summary>画像の再生時刻（秒）</summary>
		public double SeekSec { get; set; }
	}
}
