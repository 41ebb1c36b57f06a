using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.System;

namespace WinUILibrary;

/// <summary>
/// バージョンボックスです。
/// This is a version box.
/// </summary>
public sealed partial class VersionBox : Window
{
        /// <summary>
        /// 表示言語
        /// Display language
        /// </summary>
        private int _lang;
        /// <summary>
        /// 情報
        /// information
        /// </summary>
        private VersionInfo _info;
        /// <summary>
        /// テーマ変更ハンドラ
        /// Theme change handler
        /// </summary>
        private TypedEventHandler<FrameworkElement, object> _themeChangedHandler;
        /// <summary>
        /// 表題
        /// title
        /// </summary>
        public string MyTitle
        {
                // Null-conditional, so bindings get null rather than an exception when no info was
                // given.
                get => _info?.Title;
        }
        /// <summary>
        /// @
        /// </summary>
        public string Copyright
        {
                get => _info?.Copyright;
        }
        /// <summary>
        /// 連絡ボタン
        /// Contact Button
        /// </summary>
        public string MailBtn
        {
                // _lang picks the row of _msg (0 Japanese, 1 English), and column 1 is the contact
                // label.
                get => _msg[_lang, 1];
        }
        /// <summary>
        /// チェックボタン
        /// Check button
        /// </summary>
        public string CheckBtn
        {
                // Column 2 of the current language row is the check button label.
                get => _msg[_lang, 2];
        }
        /// <summary>
        /// アイコン画像
        /// Icon image
        /// </summary>
        public BitmapImage Image
        {
                // The icon comes straight from VersionInfo; with no info the image binding
                // receives null.
                get => _info?.IconImage;
        }
        /// <summary>
        /// メッセージ
        /// message
        /// </summary>
        private string[,] _msg = new string[,]
        {
                { "バージョン確認", "ご質問はこちら", "最新版の確認", "新しいバージョン {0}.{1} が公開されました。\nページを開きますか。", "現在ご利用の '{0}' は最新です。" },
                { "Check version", "Here for questions.", "Check new version", "A new version {0}.{1} has been released.\nDo you want to open the page?", "Your '{0}' is currently up to date." }
        };
        /// <summary>
        /// コンストラクタ
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        public VersionBox(VersionInfo info)
        {
                // Stored first because the bound properties and the button handlers all read from
                // _info.
                _info = info;
                InitializeComponent();
                // ここで確実にOSの標準タイトルバーを非表示にする
                ExtendsContentIntoTitleBar = true;
                // RootGrid becomes the drag region now that the content extends into the title bar
                // area.
                SetTitleBar(RootGrid);
                // オーナーウインドゥが参照出来たら
                FrameworkElement element = info.Owner?.Content as FrameworkElement;
                // Without an owner whose content is a FrameworkElement, theme following and
                // reactivating the owner on close are both skipped.
                if (null != element)
                {
                        // XamlRoot をセットしておかないと開くとき異常にBoundsが大きくなる
                        Content.XamlRoot = element.XamlRoot;
                        // オーナーウインドゥのテーマと合わせる
                        RootGrid.RequestedTheme = element.ActualTheme;
                        // テーマが切り替わったとき対処する
                        _themeChangedHandler = (FrameworkElement s, object e) => { RootGrid.RequestedTheme = s.ActualTheme; };
                        // The delegate is kept in a field so the exact same instance can be
                        // removed when the window closes.
                        element.ActualThemeChanged += _themeChangedHandler;
                        // 閉じられるとき解除する
                        Closed += (object s, WindowEventArgs e) =>
                        {
                                // Unsubscribing stops the owner's theme changes from still
                                // reaching this window's grid after it has closed.
                                element.ActualThemeChanged -= _themeChangedHandler;
                                _themeChangedHandler = null;
                                // フォアグラウンドへ移動させる
                                _info.Owner?.Activate();
                        };
                }
                // コードからバインド指定はここで
                RootGrid.DataContext = this;
                // Placement runs on Loaded so that RootGrid.XamlRoot is available for the scale
                // read below.
                RootGrid.Loaded += async (object s, RoutedEventArgs e) =>
                {
                        // オーナーウインドウと関連付ける
                        Libs.SetOwnership(AppWindow, info.Owner);
                        // リサイズ出来ないように
                        if (AppWindow.Presenter is Microsoft.UI.Windowing.OverlappedPresenter presenter)
                        {
                                // サイズ変更を不可
                                presenter.IsResizable = false;
                                // 最小化ボタンを無効
                                presenter.IsMinimizable = false;
                                // 最大化ボタンを無効
                                presenter.IsMaximizable = false;
                                // モーダル表示
                                presenter.IsModal = true;
                                // タイトルバーを表示する
                                presenter.SetBorderAndTitleBar(true, false);
                        }
                        double scale = RootGrid.XamlRoot.RasterizationScale;
                        // The logical size 330x284 is scaled to physical pixels and rounded up; at
                        // 150% scale that gives 495x426.
                        double width = Math.Ceiling(330 * scale);
                        double height = Math.Ceiling(284 * scale);
                        AppWindow.Resize(new Windows.Graphics.SizeInt32((int)width, (int)height));
                        // オーナーウインドウに対してセンター配置
                        Libs.Center(this, info.Owner);
                        // Initial keyboard focus goes to the close button.
                        CloseButton.Focus(FocusState.Programmatic);
                };
                // 表示言語
                _lang = !Lang.isJapan ? 1 : 0;
                // URLがないときは確認できない
                PrimaryButton.IsEnabled = !string.IsNullOrEmpty(_info.VectorUrl);
        }
        /// <summary>
        /// エスケープキー押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RootGrid_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
        {
                // Escape closes the box; Handled keeps the key from reaching other handlers.
                if (e.Key == VirtualKey.Escape)
                {
                        e.Handled = true;   // 呼び出し元にアクションをブロック
                        Close();
                }
        }
        /// <summary>
        /// 確認ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void PrimaryButton_Click(object sender, RoutedEventArgs e)
        {
                // Without info there is no URL or version to compare, so the click does nothing.
                if (_info == null)
                {
                        return;
                }
                // 表示するメッセージ
                string message = string.Format(_msg[_lang, 4], _info.Title);
                // URLがあるとき
                if (!string.IsNullOrEmpty(_info.VectorUrl))
                {
                        SoftVersion result = null;
                        // The index must be above 0, so only URLs containing the blog host after
                        // the scheme use SonetBlog; every other URL goes to VectorRank.
                        if (0 < _info.VectorUrl.IndexOf("//devblog.example"))
                        {
                                SonetBlog sonetBlog = new SonetBlog(_info.Proxy);
                                // ブログサイトにアクセスする
                                result = await sonetBlog.GetSoftVer(_info.VectorUrl);
                        }
                        else
                        {
                                // OpenVector用ベクトルランク文書から情報取得
                                VectorRank rank = new VectorRank(_info.Proxy);
                                // Vectorサイトにアクセスする
                                result = await rank.GetSoftVer(_info.VectorUrl);
                        }
                        if (result.Result && 0 < result.Ver.CompareTo(_info.Version))
                        {
                                // 表示メッセージを変更する
                                message = string.Format(_msg[_lang, 3], result.Ver.Major, result.Ver.Minor);
                                MessageBoxResult box = await MsgBox.Show(this, message, _msg[_lang, 0], MessageBoxButton.YesNo, MessageBoxImage.Question);
                                if (MessageBoxResult.Yes == box)
                                {
                                        // 新しいバージョンのwebサイトを開く
                                        await Launcher.LaunchUriAsync(new Uri((result.DL.StartsWith("www")) ? "https://" + result.DL : result.DL));
                                }
                                // 閉じる
                                Close();
                                // Returning here skips the up-to-date message below.
                                return;
                        }
                }
                // 最新版です
                await MsgBox.Show(this, message, _msg[_lang, 0], MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Also reached when there is no URL, in which case the box reports the app as
                // current without checking.
                Close();
        }
        /// <summary>
        /// メールを開く
        /// Open email
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
                // The mail subject is the application title, and the box closes once the mail
                // client has been asked to open.
                await Launcher.LaunchUriAsync(new Uri("mailto:support@mail.example?subject=" + MyTitle));
                Close();
        }
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
                // Closing raises Closed, which unhooks the theme handler and reactivates the owner
                // when one was set.
                Close();
        }
        /// <summary>
        /// バージョンボックスを開く
        /// </summary>
        /// <param name="info"></param>
        public static void Show(VersionInfo info)
        {
                // The returned task is discarded, so Show returns as soon as the window has been
                // handed to ContentBox.
                _ = ContentBox.ShowAsync(new VersionBox(info));
        }
}
