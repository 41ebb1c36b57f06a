/*
 * Wraps an existing WinUI Slider and its root Grid so that seeks can be sent to a player and
 * thumbnails can be previewed on hover. InitSeekSliderEvents must run first, because it stores the
 * slider and grid, builds the popup and attaches every handler. Drag steps raise ValueChangedEvent
 * with a seek mode. The 30 ms slider timer thins the Preview seeks sent while dragging. The
 * `_isDragging` flag also silences the ValueChanged handler while this class changes the slider
 * itself. LoadThumbnails fills the thumbnail cache that the pointer-move handler searches.
 */
using System.Diagnostics;

using Windows.Foundation;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;

using Windows.Graphics.Imaging;

namespace MediaLibrary
{
	/// <summary>
	/// WinUI 3 再生時刻スライダーコントロール
	/// </summary>
	public class SliderControl : ContentControl, IDisposable
	{
		#region イベントハンドラ

		/// <summary>値変更イベントハンドラ</summary>
		public delegate void EventSeekHandler(double second, SeekMode mode = SeekMode.Timer);
		/// <summary>
		/// The mode tells what raised the event: Preview for throttled drag seeks, Timer for every
		/// drag step, DragEnd when the thumb is released, and Changed for value changes made
		/// outside a drag.
		/// </summary>
		public event EventSeekHandler? ValueChangedEvent;

		/// <summary>再生時刻表示タイマーイベント</summary>
		public event EventHandler? UpdateTimerEvent;
		#endregion イベントハンドラ

		/// <summary>スライダーコントロールインスタンス</summary>
		private Slider? _slider = null;
		/// <summary>ルートグリッドコントロールインスタンス</summary>
		private Grid? _Root = null;

		/// <summary>
		/// Set by Dispose(bool) so that later calls do nothing.
		/// </summary>
		private bool _isDisposed = false;

		private bool _isThrottling = false;
		/// <summary>
		/// This is true during a thumb drag. It is also set briefly in UpdateTimer_Tick and
		/// ThumbsClear, so that Value changes made there do not come back as Changed seeks.
		/// </summary>
		private bool _isDragging = false;
		/// <summary>
		/// The thumb width is read once, when the thumb is found on load, and stays 0 until then.
		/// It widens the popup width used for centring.
		/// </summary>
		private double _thumbSize = 0;

		/// <summary>
		/// Any negative value counts as unset, because the tick only sends a value when it is 0 or
		/// more.
		/// </summary>
		private double _lastTargetSeconds = -1.0; // 未処理の最新値（-1は未設定を意味します）

		// 再生位置時刻表示タイマー
		private readonly DispatcherQueueTimer _updateTimer;

		/// <summary>再生位置時刻表示タイマー</summary>
		public DispatcherQueueTimer UpdateTimer  => _updateTimer;

		// スライダー再生タイマー
		private readonly DispatcherQueueTimer _sliderTimer;
		/// <summary>スライダー再生タイマー</summary>
		public DispatcherQueueTimer SliderTimer => _sliderTimer;

		// サムネイル一覧
		private List<ThumbnailItem> _cachedThumbnails = [];
		/// <summary>サムネイル一覧</summary>
		public List<ThumbnailItem> Thumbnails => _cachedThumbnails;

		#region プロパティ

		// 拡大プレビューポップアップパラメータ
		private const int POPWIDTH = 120;
		private const int POPHEIGHT = 90;
		/// <summary>
		/// Example: with a 20 px thumb, the popup width is 20 + 120 - 4 = 136, so the popup's left
		/// edge sits 68 px left of the pointer.
		/// </summary>
		private const int POPUPSPC = POPWIDTH;
		private const int PADING = 4;
		/// <summary>再生時刻スライダー</summary>
		public Slider? Slider
		{
			get => _slider;
			set => _slider = value;
		}

		/// <summary>スライダーの現在位置</summary>
		public double Value
		{
			get => _slider?.Value ?? 0;
			set { if (null != _slider) _slider.Value = value; }
		}

		// 拡大プレビューポップアップイメージ
		private Popup? _thumbnailPopup = null;
		private Border? _border = null;
		private Image? _popupImage = null;
		private TextBlock? _popupTimeText = null;
		#endregion プロパティ

		#region メソッド

		/// <summary>コンストラクタ</summary>
		public SliderControl()
		{
			// スライダー再生タイマー
			_sliderTimer = this.DispatcherQueue.CreateTimer();
			// This is the throttle window: at most one extra Preview seek is sent per 30 ms of
			// dragging.
			_sliderTimer.Interval = TimeSpan.FromMilliseconds(30);
			_sliderTimer.Tick += ThrottleTimer_Tick;

			// 再生位置時刻表示タイマー
			_updateTimer = this.DispatcherQueue.CreateTimer();
			// Each tick raises UpdateTimerEvent. In this class the timer is only stopped, on drag
			// start and on dispose, and is reachable through UpdateTimer.
			_updateTimer.Interval = TimeSpan.FromMilliseconds(200);
			_updateTimer.Tick += UpdateTimer_Tick;
		}

		/// <summary>指定型の子要素をビジュアルツリーから検索します</summary>
		private T? FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
		{
			// Searches depth-first and returns the first match in pre-order. It returns null when
			// no descendant has type T.
			for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
			{
				var child = VisualTreeHelper.GetChild(obj, i);
				if (child is T found)
					return found;

				var descendant = FindVisualChild<T>(child);
				if (null != descendant)
					return descendant;
			}
			return null;
		}

		/// <summary>プレイヤースライダー制御インスタンスを作成します。</summary>
		/// <param name="root">ルートグリッドコントロールインスタンス</param>
		/// <param name="slider">再生時刻スライダーコントロールインスタンス</param>
		public void InitSeekSliderEvents(Grid? root, Slider? slider)
		{
			// If either argument is null, nothing is stored or attached, so the popup, drag and
			// pointer handling all stay inactive.
			if (null == root || null == slider) return;

			_Root = root;
			_slider = slider;

			_slider.ThumbToolTipValueConverter = new SecondsToTimeLabelConverter();

			// This must follow the assignments above, because AddThumbnailPopup returns early
			// while _slider or _Root is null.
			AddThumbnailPopup();

			// The Thumb is part of the slider template, so it can only be found after the slider
			// has loaded. Once it is hooked the handler detaches itself, so loading the slider
			// again does not attach the drag handlers twice.
			RoutedEventHandler? onLoaded = null;
			onLoaded = (s, e) =>
			{
				// If the thumb is not found yet, the handler stays attached and tries again on the
				// next Loaded.
				var thumb = FindVisualChild<Thumb>(slider);
				if (thumb != null)
				{
					slider.Loaded -= onLoaded;
					_thumbSize = thumb.Width;

					thumb.DragStarted += (_, __) =>
					{
						_isDragging = true;
						// The position timer is stopped so that periodic updates do not fight the
						// drag. Nothing in this handler restarts it.
						_updateTimer.Stop();
					};

					thumb.DragDelta += (_, __) =>
					{
						_lastTargetSeconds = slider.Value; // 最新値を保持
						if (!_isThrottling)
						{
							// The first step of a window seeks at once and opens a 30 ms window.
							// Its value is then cleared, so the tick sends only what later steps in
							// that window store.
							_isThrottling = true;
							_sliderTimer.Start();
							ValueChangedEvent?.Invoke(_lastTargetSeconds,SeekMode.Preview);
							_lastTargetSeconds = -1.0;
						}
						// Every drag step also sends a Timer seek, whether or not a throttle
						// window is open.
						ValueChangedEvent?.Invoke(slider.Value, SeekMode.Timer);
					};

					thumb.DragCompleted += (_, __) =>
					{
						_isDragging = false;

						// Closing the window here keeps a stored value from being sent as Preview
						// after DragEnd.
						_sliderTimer.Stop();
						_isThrottling = false;
						_lastTargetSeconds = -1.0; // 処理完了でリセット

						ValueChangedEvent?.Invoke(slider.Value, SeekMode.DragEnd);
					};
				}
			};
			_slider.Loaded += onLoaded;

			// 手動値変更
			_slider.ValueChanged += (s, e) =>
			{
				// During a drag, the thumb handlers do the reporting. This also drops the
				// programmatic changes made while ThumbsClear or UpdateTimer_Tick holds
				// _isDragging.
				if (_isDragging) return;
				ValueChangedEvent?.Invoke(e.NewValue, SeekMode.Changed);

			};
		}

		/// <summary>タイマーイベントハンドラ</summary>
		private void ThrottleTimer_Tick(DispatcherQueueTimer sender, object e)
		{
			// The timer fires once per window: it stops itself, and the next DragDelta opens a new
			// window.
			_sliderTimer.Stop();
			_isThrottling = false;

			// Example: steps at 0 ms (10 s, sent at once and cleared), 10 ms (12 s) and 25 ms (15
			// s) lead the 30 ms tick to send 15 as Preview.
			if (0 <= _lastTargetSeconds)
			{
				ValueChangedEvent?.Invoke(_lastTargetSeconds, SeekMode.Preview);
				_lastTargetSeconds = -1;
			}
		}

		/// <summary>再生位置時刻表示タイマーイベントハンドラ</summary>
		private void UpdateTimer_Tick(DispatcherQueueTimer sender, object e)
		{
			// The tick is skipped during a drag. Holding _isDragging while handlers run turns any
			// Value they set into a silent change instead of a Changed seek.
			if (_isDragging) return;
			_isDragging = true;
			UpdateTimerEvent?.Invoke(sender, EventArgs.Empty);
			_isDragging = false;
		}

		private void ApplyThemeBrushes()
		{
			// These are called at creation and on every root theme change, so the popup follows
			// light and dark themes.
			_border?.Background = (Brush)Microsoft.UI.Xaml.Application.Current.Resources[ "SystemControlBackgroundChromeMediumLowBrush" ];
			_border?.BorderBrush = (Brush)Microsoft.UI.Xaml.Application.Current.Resources[ "SystemControlForegroundChromeHighBrush" ];
			_popupTimeText?.Foreground = (Brush)Microsoft.UI.Xaml.Application.Current.Resources[ "TextFillColorPrimaryBrush" ];
		}

		// ---単一の Popup（動的追加）---
		private void AddThumbnailPopup()
		{
			// Only one popup is ever created, so repeated initialisation does not stack popups or
			// pointer handlers.
			if (null != _thumbnailPopup || null == _slider || null == _Root) return;

			// Popup の中身（動的作成）
			_popupImage = new Image
			{
				Width = POPWIDTH,
				Height = POPHEIGHT,
				Stretch = Stretch.Uniform,
			};

			_popupTimeText = new TextBlock
			{
				HorizontalAlignment = HorizontalAlignment.Center,
				FontSize = 12
			};

			_border = new Border
			{
				CornerRadius = new CornerRadius(6),
				Padding = new Thickness(PADING),
				BorderThickness = new Thickness(1.5),
				Shadow = new ThemeShadow()
			};

			ApplyThemeBrushes();

			var stack = new StackPanel
			{
				Orientation = Orientation.Vertical,
				Spacing = 4
			};
			stack.Children.Add(_popupImage);
			stack.Children.Add(_popupTimeText);

			_border.Child = stack;

			// Popup は Slider の XamlRoot で作るのが安全
			_thumbnailPopup = new Popup
			{
				Child = _border,
				IsLightDismissEnabled = false,
				XamlRoot = _slider.XamlRoot
			};

			// Root に貼る
			_Root.Children.Add(_thumbnailPopup);

			// イベント登録（ポインター）
			_slider.PointerMoved += PlaybackSlider_PointerMoved;
			_slider.PointerExited += PlaybackSlider_PointerExited;
			_Root.ActualThemeChanged += (s, e) => ApplyThemeBrushes();
		}

		// ---ポインター位置に移動（単一Popup）---
		private void PlaybackSlider_PointerMoved(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
		{
			// Nothing is shown while no duration is set or no thumbnails are cached.
			if (null == _slider || _slider.Maximum <= 0 || _cachedThumbnails.Count == 0)
				return;

			// ドラッグ中は常にスライダー値を反映せず、ポインター位置でプレビュー
			var pointerPositionX = e.GetCurrentPoint(_slider).Position.X;
			var sliderWidth = _slider.ActualWidth;
			if (sliderWidth <= 0) return;

			// Example: the pointer at 150 of 300 px with Maximum 600 gives a ratio of 0.5, so the
			// target is 300 s. Clamping keeps pointer positions off the track inside 0..Maximum.
			double ratio = pointerPositionX / sliderWidth;
			ratio = Math.Clamp(ratio, 0.0, 1.0);

			double targetSeconds = _slider.Maximum * ratio;

			var closest = FindClosestThumbnail(targetSeconds);
			// When no thumbnail with an image is found, the popup keeps its previous content and
			// state.
			if (null != closest && null != closest.Seen)
			{
				_popupTimeText?.Text = Util.TimeConvert(targetSeconds);
				_popupImage?.Source = closest.Seen;

				// ポップアップ位置（親Grid座標に変換）
				var sliderPos = _slider.TransformToVisual(_Root).TransformPoint(new Point(0, 0));
				var popWidth = _thumbSize + POPUPSPC - PADING;
				_thumbnailPopup?.HorizontalOffset = sliderPos.X + pointerPositionX - popWidth / 2;
				// The popup is placed POPHEIGHT above the slider's top edge in root coordinates.
				_thumbnailPopup?.VerticalOffset = sliderPos.Y - POPHEIGHT;

				_thumbnailPopup?.IsOpen = true; // 常に表示
			}
		}

		private void PlaybackSlider_PointerExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
		{
			if (null != _thumbnailPopup)
				_thumbnailPopup.IsOpen = false; // 非表示
		}

		/// <summary>指定秒に最も近いサムネイルを返す</summary>
		private ThumbnailItem? FindClosestThumbnail(double targetSeconds)
		{
			// This is a linear scan. The strict < keeps the earlier item on ties, and an empty
			// cache returns null.
			ThumbnailItem? closest = null;
			double minDiff = double.MaxValue;
			foreach (var cached in _cachedThumbnails)
			{
				double diff = Math.Abs(cached.SeekSec - targetSeconds);
				if (diff < minDiff)
				{
					minDiff = diff;
					closest = cached;
				}
			}
			return closest;
		}

		/// <summary>
		/// サムネイル表示イメージをクリアします
		/// </summary>
		public void ThumbsClear()
		{
			_cachedThumbnails.Clear();
			if (null != _slider)
			{
				// Zeroing Value and Maximum under _isDragging keeps the ValueChanged handler from
				// sending a Changed seek to 0.
				_isDragging = true;
				_slider.Value = 0;
				_slider.Maximum = 0;
				_isDragging = false;
			}
		}

		/// <summary>再生時刻スライダー作成処理用スレッド</summary>
		/// <param name="videoPath">動画ファイルパス</param>
		/// <param name="total">動画の総再生時間（秒）</param>
		/// <param name="minWidth">サムネイル表示水平幅</param>
		/// <param name="progress">プログレスバー更新</param>
		/// <param name="token">キャンセルトークン</param>
		/// <returns>スレッド追加情報</returns>
		public async Task LoadThumbnails(string videoPath, double total, int minWidth = 160, IProgress<int>? progress = null, CancellationToken? token = null)
		{
			if (null == _slider || total <= 0 || string.IsNullOrEmpty(videoPath)) return;

			// 総再生時間に応じたサムネイル数（5～120）で等間隔に取得
			List<double> targetSeconds = [];
			// Example: total 3600 s gives log10 ≈ 3.556, 12 × 3.556 ≈ 42.67, truncated to 42, plus
			// 5 = 47, so span ≈ 76.6 s. The loop yields 46 targets, leaving out 0 and the end.
			// Below 1 s the log is negative and the clamp gives 5.
			int count = Math.Clamp(5 + (int)(12.0 * Math.Log10(total)), 5, 120);
			double span = total / count;
			for (int i = 1; i < count; i++)
				targetSeconds.Add(span * i);
			await LoadThumbnails(videoPath, targetSeconds, minWidth, progress, token);
		}

		/// <summary>再生時刻スライダー作成処理用スレッド</summary>
		/// <param name="videoPath">動画ファイルパス</param>
		/// <param name="targetSeconds">作成サムネイルタイミング(バー）</param>
		/// <param name="minWidth">サムネイル表示水平幅</param>
		/// <param name="progress">プログレスバー更新</param>
		/// <param name="token">キャンセルトークン</param>
		/// <returns>スレッド追加情報</returns>
		public async Task LoadThumbnails(string videoPath, List<double> targetSeconds, int minWidth = 160, IProgress<int>? progress = null, CancellationToken? token = null)
		{
			// An empty list returns before the cache is cleared, so existing thumbnails stay.
			if (null == _slider || targetSeconds.Count == 0 || string.IsNullOrEmpty(videoPath))
				return;

			// 以前のスライダー画像表示は破壊
			_cachedThumbnails.Clear();

			try
			{
				// A null result is treated as an empty list. Bitmaps are paired with targetSeconds
				// by index below.
				List<SoftwareBitmap> bitmaps = await Util.GetThumbnailsAsync(videoPath, targetSeconds, minWidth, progress, token) ?? [];
				token?.ThrowIfCancellationRequested();

                var addTasks = new List<Task<ThumbnailItem?>>();

                for (int i = 0; i < bitmaps.Count; i++)
                {
                    token?.ThrowIfCancellationRequested();

                    if (null != bitmaps[i])
                    {
                        SoftwareBitmap currentBitmap = bitmaps[i];
                        double currentSec = targetSeconds[i];

                        SoftwareBitmap displayBitmap = currentBitmap;
                        bool isConverted = false;

                        if (currentBitmap?.BitmapPixelFormat != BitmapPixelFormat.Bgra8
                        || currentBitmap?.BitmapAlphaMode != BitmapAlphaMode.Premultiplied)
                        {// Image要素で表示可能な形式に変換
                            displayBitmap = SoftwareBitmap.Convert(currentBitmap, BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
                            isConverted = true;
                        }

                        // 各タスクを表す TaskCompletionSource を作成
                        var tcs = new TaskCompletionSource<ThumbnailItem?>();
                        addTasks.Add(tcs.Task);

                        // BitmapImage creation runs on the UI thread through the dispatcher. Each
                        // queued callback completes its own TaskCompletionSource, either with the
                        // item or with the exception.
                        _ = DispatcherQueue.TryEnqueue(async () =>
                        {
                            try
                            {
                                // UIスレッドで変換を開始する（displayBitmap は Bgra8 に変換済みの SoftwareBitmap）
                                var bmp = await Util.ConvertToBitmapImageAsync(displayBitmap);
                                tcs.SetResult(
                                    new ThumbnailItem()
                                    {
                                        Seen = bmp,
                                        SeekSec = currentSec
                                    });
                            }
                            catch (Exception ex)
                            {
                                // ここで例外を TCS に反映するとメインスレッドでの呼び出し側から扱いやすい
                                tcs.SetException(ex);
                            }
                            finally
                            {
                                // Both the converted copy and the source bitmap are disposed once
                                // the image is built, whether or not building succeeded.
                                if (isConverted)
                                    displayBitmap?.Dispose();
                                currentBitmap?.Dispose();
                            }
                        });
					}
				}

                // すべて追加完了を待つ（表示作成結果）
                var addedItems = await Task.WhenAll(addTasks);

                // Items are added in the order of the target seconds.
                foreach (var it in addedItems)
                        _cachedThumbnails.Add(it);

            }
            catch (Exception ex)
			{
				// Cancellation and all other failures are only logged, and the task completes
				// normally.
				Debug.WriteLine($"MediaLibraryコントロール LoadThumbnails() error: {ex}");
			}
			
		}

		#region IDisposable

		/// <summary>IDisposable インターフェイス</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>IDisposable インターフェイス</summary>
		/// <param name="disposing">廃棄モード</param>
		private void Dispose(bool disposing)
		{
			// A second call returns at once.
			if (_isDisposed) return;

			if (disposing)
			{
				_updateTimer.Stop();
				_sliderTimer.Stop();
			}

			_isDisposed = true;
		}
		#endregion
		#endregion
	}

}
