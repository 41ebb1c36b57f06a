/*
 * Shows a message-box-style modal dialog as a separate WinUI window owned by another window, and
 * returns the pressed button as a MessageBoxResult through a Task. A caller constructs it with the
 * owner, fills MyTitle and MyContent, calls Set to choose the buttons, icon and default button,
 * then awaits ShowAsync. When the grid loads, the window is made modal and fixed-size, sized to
 * its content height, centered on the owner, and the default button gets focus. Button clicks
 * store a result through HandleChoice and close the window. Whenever the window closes, the Closed
 * handler reactivates the owner and only then completes the task with the stored result.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Windows.System;
using WinRT.Interop;

namespace WinUILibrary;

public sealed partial class ContentBox : Window
{
    /// <summary>
    /// Glyph used when Set is never called or gets an icon value that none of its cases match.
    /// </summary>
    public string MyIcon { get; set; } = "\uE783";

    public string MyTitle { get; set; } = string.Empty;
    public string MyContent { get; set; } = string.Empty;
    /// <summary>
    /// Row index into _msg, where 0 selects the Japanese texts and 1 the English ones; the
    /// constructor assigns it as its last step.
    /// </summary>
    public int _lang;
    /// <summary>
    /// Yes, No and Cancel read _msg on every access, so button texts follow whatever _lang holds
    /// when Set copies them.
    /// </summary>
    public string Yes => _msg[_lang, 0];
    public string No => _msg[_lang, 1];
    public string Cancel => _msg[_lang, 2];
    public string PrimaryButtonText { get; set; }
    public string SecondaryButtonText { get; set; }
    public string CloseButtonText { get; set; }
    /// <summary>
    /// Chosen by Set and read by the Loaded handler to focus a button, so Set must run before the
    /// window content loads.
    /// </summary>
    public ContentDialogButton DefaultButton { get; set; }
    //Button制御
    private MessageBoxResult _result;

    /// <summary>
    /// Kept by Set so that the click handlers can map the same physical button to OK or Yes, and
    /// can ignore buttons the current set lacks.
    /// </summary>
    private MessageBoxButton _button;

    /// <summary>
    /// Kept in a field so that OnClosed can remove exactly this delegate from the owner's content.
    /// </summary>
    private Windows.Foundation.TypedEventHandler<FrameworkElement, object> _themeChangedHandler;
    private bool _isClosingInitiated; // 再入防止用のフラグ
    private string[,] _msg = { { "はい", "いいえ", "キャンセル" }, { "Yes", "No", "Cancel" } };
    /// <summary>
    /// Completed from the Closed handler; RunContinuationsAsynchronously lets the awaiting caller
    /// resume later instead of inline inside that handler, and TrySetResult ignores a repeated
    /// completion instead of throwing.
    /// </summary>
    private readonly TaskCompletionSource<MessageBoxResult> _tcs = new TaskCompletionSource<MessageBoxResult>(TaskCreationOptions.RunContinuationsAsynchronously);
    private Window? _owner;

    public ContentBox(Window owner)
    {
        _owner = owner;
        {
            this.InitializeComponent();
            //WindowもWinAppSDK のネイティブ Win32拡張機能 のタイトルバー制御よりも、
            //XAML (FrameworkElement) ベースの制御を優先して行う
            this.ExtendsContentIntoTitleBar = true;
            // With the system title bar removed later by the presenter, the whole grid serves as
            // the drag area for moving the dialog.
            this.SetTitleBar(RootGrid);
            // The XamlRoot is shared and the theme followed only when the owner's content is a
            // FrameworkElement.
            if (_owner?.Content is FrameworkElement source)
            {
                //FrameworkElementであること前提
                this.Content.XamlRoot = source.XamlRoot;
                // Copies the owner's current theme once; the handler below then tracks later
                // changes for as long as the dialog is open.
                RootGrid.RequestedTheme = source.ActualTheme;
                _themeChangedHandler =
                    (FrameworkElement s, object e) =>
                    {
                        RootGrid.RequestedTheme = s.ActualTheme;
                    };
                source.ActualThemeChanged += _themeChangedHandler;

                // Unsubscribes first, so the owner's content no longer references this closed
                // window, then activates the owner before releasing the ShowAsync result.
                void OnClosed(object sender, WindowEventArgs e)
                {
                    source.ActualThemeChanged -= _themeChangedHandler;
                    _themeChangedHandler = null;
                    _owner?.Activate();
                    // 親画面のアクティブ化が終わってから ShowAsync の返り値を確定させる
                    _tcs.TrySetResult(_result);
                }
                Closed += OnClosed;
            }
            else
            {
                // Without a FrameworkElement owner there is no theme handler, but closing must
                // still complete ShowAsync.
                Closed += (s, e) => { _owner?.Activate(); _tcs.TrySetResult(_result); };
            }
            RootGrid.DataContext = this;
            // Sizing needs a real layout pass, so it is deferred until the grid has loaded.
            RootGrid.Loaded += (s, e) =>
            {
                Libs.SetOwnership(this.AppWindow, _owner);
                if (this.AppWindow.Presenter is OverlappedPresenter presenter)
                {
                    presenter.IsResizable = false;
                    presenter.IsMinimizable = false;
                    presenter.IsMaximizable = false; // 通常の Maximize も不可
                    presenter.IsModal = true;
                    // Keeps the border but drops the system title bar; the grid set as title bar
                    // takes over dragging.
                    presenter.SetBorderAndTitleBar(true, false);
                }
                // Top alignment makes the grid take its content height instead of the window
                // height; UpdateLayout measures it now, and Stretch is restored after ActualHeight
                // has been read.
                RootGrid.VerticalAlignment = VerticalAlignment.Top;
                RootGrid.UpdateLayout(); // レイアウトを強制更新
                double ah = RootGrid.ActualHeight;
                RootGrid.VerticalAlignment = VerticalAlignment.Stretch;
                double scale = this.RootGrid.XamlRoot.RasterizationScale;
                //DIPを物理ピクセルにスケーリングする
                double w = Math.Ceiling(182 * 2 * scale);
                // Both sizes are DIPs converted to physical pixels, with a fixed width and a
                // height that follows the content; at scale 1.5 with ah = 120 this gives 546 by
                // 225 pixels.
                double h = Math.Ceiling((ah + 30) * scale);
                this.AppWindow.Resize(new Windows.Graphics.SizeInt32((int)w, (int)h));
                // Centering comes after Resize so that it works from the final size.
                Libs.Center(this, _owner);
                // ContentDialogButton.None has no case, so no button receives focus.
                switch (DefaultButton)
                {
                    case ContentDialogButton.Primary:
                        PrimaryBtn.Focus(FocusState.Programmatic);
                        break;
                    case ContentDialogButton.Secondary:
                        SecondBtn.Focus(FocusState.Programmatic);
                        break;
                    case ContentDialogButton.Close:
                        CloseBtn.Focus(FocusState.Programmatic);
                        break;
                }
            };
        }
        // Set is called only after construction, so the texts it reads use this language.
        _lang = Lang.isJapan ? 0 : 1;
    }

    private void RootGrid_PreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Escape closes without going through HandleChoice, so the task receives whatever _result
        // already holds, its default value unless a choice was recorded.
        if (e.Key == VirtualKey.Escape)
        {
            // Marks the key as handled so it does not also reach the focused button.
            e.Handled = true;       //	ボタンのキーダウンを停止させる
            this.Close();
        }
    }
    private void HandleChoice(MessageBoxResult result)
    {
        // A second click arriving before the close finishes is ignored, so the first choice wins.
        if (_isClosingInitiated) return;

        _isClosingInitiated = true;
        _result = result;
        //	このクラスのcloseをコールすることで_tcsにresultが渡される
        this.Close();
    }

    /// <summary>
    /// Buttons outside the chosen set are collapsed, and their click handlers ignore them as well.
    /// </summary>
    public void Set(MessageBoxButton button, MessageBoxImage icon, MessageBoxResult def)
    {
        _button = button;
        // --- Buttons の Case分けと余剰ボタンの非表示
        switch (button)
        {
            case MessageBoxButton.OK: //"OK"
                PrimaryButtonText = "OK";
                SecondBtn.Visibility = Visibility.Collapsed;
                CloseBtn.Visibility = Visibility.Collapsed;
                break;

            case MessageBoxButton.OKCancel: //"OK or Cancel"
                PrimaryButtonText = "OK";
                SecondBtn.Visibility = Visibility.Collapsed;
                CloseButtonText = Cancel;   //"CloseBtn"に.contentプロパティでセットする時は、このプロパティから
                break;

            case MessageBoxButton.YesNo:    //"Yes or No"
                PrimaryButtonText = Yes;
                SecondaryButtonText = No;
                CloseBtn.Visibility = Visibility.Collapsed;
                break;

            case MessageBoxButton.YesNoCancel:  //"Yes or No or Cancel"
                PrimaryButtonText = Yes;
                SecondaryButtonText = No;
                CloseButtonText = Cancel;
                break;
        }
        // --- Icon 判定とアイコン指定
        switch (icon)
        {
            case MessageBoxImage.None:
                MyIcon = "\uE783"; // Info
                break;
            case MessageBoxImage.Error:
                MyIcon = "\uEA39";
                break;
            case MessageBoxImage.Question:
                MyIcon = "\uE9CE"; // は－てな
                break;
            case MessageBoxImage.Exclamation:
                MyIcon = "\uE7BA";
                break;
            case MessageBoxImage.Asterisk:
                MyIcon = "\uE946";
                break;
        }
        // --- デフォルトボタン指定
        switch (def)
        {
            case MessageBoxResult.None:
                {
                    // With no explicit default, OK selects Primary, OKCancel and YesNoCancel
                    // select the Cancel button, and YesNo selects No.
                    DefaultButton = button == MessageBoxButton.OK ? ContentDialogButton.Primary :
                                    button == MessageBoxButton.OKCancel ? ContentDialogButton.Close :
                                    button == MessageBoxButton.YesNo ? ContentDialogButton.Secondary :
                                    button == MessageBoxButton.YesNoCancel ? ContentDialogButton.Close : ContentDialogButton.None;
                    break;
                }
            case MessageBoxResult.OK:
            case MessageBoxResult.Yes:
                DefaultButton = ContentDialogButton.Primary;
                break;
            case MessageBoxResult.No:
                DefaultButton = ContentDialogButton.Secondary;
                break;
            case MessageBoxResult.Cancel:
                // Cancel can be the default only when a Cancel button exists; with YesNo it yields
                // None, so no button is accented or focused.
                DefaultButton = button == MessageBoxButton.OKCancel ? ContentDialogButton.Close :
                                button == MessageBoxButton.YesNoCancel ? ContentDialogButton.Close : ContentDialogButton.None;
                break;
        }
        // The default button gets the accent style with rounded corners, set on its own Resources
        // so the other buttons are unaffected.
        switch (DefaultButton)
        {
            case ContentDialogButton.Primary:
                PrimaryBtn.Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["AccentButtonStyle"];
                PrimaryBtn.Resources["ControlCornerRadius"] = new CornerRadius(8);
                break;
            case ContentDialogButton.Secondary:
                SecondBtn.Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["AccentButtonStyle"];
                SecondBtn.Resources["ControlCornerRadius"] = new CornerRadius(8);
                break;
            case ContentDialogButton.Close:
                CloseBtn.Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["AccentButtonStyle"];
                CloseBtn.Resources["ControlCornerRadius"] = new CornerRadius(8);
                break;
        }
    }

    // --- ボタンのイベントハンドラ ---
    private void PrimaryButton_Click(object sender, RoutedEventArgs e)
    {
        // The Primary button means OK for the OK sets and Yes for the Yes/No sets.
        switch (_button)
        {
            case MessageBoxButton.OK:
            case MessageBoxButton.OKCancel:
                HandleChoice(MessageBoxResult.OK);
                break;
            case MessageBoxButton.YesNo:
            case MessageBoxButton.YesNoCancel:
                HandleChoice(MessageBoxResult.Yes);
                break;
            default:
                break;
        }
    }

    private void SecondButton_Click(object sender, RoutedEventArgs e)
    {
        if (_button == MessageBoxButton.YesNo || _button == MessageBoxButton.YesNoCancel)
            HandleChoice(MessageBoxResult.No);
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        if (_button == MessageBoxButton.OKCancel || _button == MessageBoxButton.YesNoCancel)
            HandleChoice(MessageBoxResult.Cancel);
    }

    /// Windows版 MessageBox.Show() を、XamlRoot制限なしの独立ウィンドウ（WinUI 3版ContentDialog）として非同期表示します。
    public Task<MessageBoxResult> ShowAsync()
    {
        // Starts the fade-in display; the returned task completes only when the window closes.
        ShowAsync(this);
        //	このクラスのclose時にresultが登録されるので、待っておく
        return _tcs.Task;
    }
    /// <summary>
    /// The window is activated while fully transparent and made opaque only from a low-priority
    /// dispatcher callback at least 50 ms later.
    /// </summary>
    public static async Task ShowAsync(Window target)
    {
        nint hwnd = WindowNative.GetWindowHandle(target);
        nint ex = Win32API.GetWindowLongPtr(hwnd, Win32API.GWL_EXSTYLE);
        // WS_EX_LAYERED is added to the existing extended style so that SetLayeredWindowAttributes
        // can set the window's alpha.
        Win32API.SetWindowLongPtr(hwnd, Win32API.GWL_EXSTYLE, ex | Win32API.WS_EX_LAYERED);

        // 透明(0)にする
        Win32API.SetLayeredWindowAttributes(hwnd, 0, 0, Win32API.LWA_ALPHA);
        target.Activate();
        target.DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, async () =>
        {
            await Task.Delay(50);
            // Alpha 255 makes the window fully opaque.
            Win32API.SetLayeredWindowAttributes(hwnd, 0, 255, Win32API.LWA_ALPHA);
        });
    }
}
