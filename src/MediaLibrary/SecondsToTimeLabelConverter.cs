/*
 * Turns a slider's double seconds value into tooltip text via Util.TimeConvert; the binding is
 * one-way, so ConvertBack throws NotSupportedException.
 */
using Microsoft.UI.Xaml.Data;

namespace MediaLibrary
{
	/// <summary>スライダーの値（秒）をつまみのツールチップ用の時刻表示にします</summary>
	public class SecondsToTimeLabelConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, string language)
		{
			return Util.TimeConvert((double)value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, string language)
		{
			throw new NotSupportedException();
		}
	}
}
