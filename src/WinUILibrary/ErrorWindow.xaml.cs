/*
 * Shows a fixed-size error window whose texts come from a MessageModel with localized defaults.
 * The constructor overrides the title and, when one is given, the second message, then sizes,
 * centers and locks the window. Closing the window by any path, including the close button, ends
 * the whole application.
 */
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Windows.Graphics;

namespace WinUILibrary
{
    public sealed partial class ErrorWindow : Window
    {
        public MessageModel Model = new();

        public ErrorWindow(string title, string? message = null)
        {
            InitializeComponent();
            //-------------------------
            Model.BoxTitle = title;
            // A null or empty message keeps the model's localized default second line rather than
            // blanking it.
            if (!string.IsNullOrEmpty(message))
            {
                Model.Message2 = message;
            }

            // ウィンドウサイズと位置調整
            ConfigureWindowSizeAndCenter();

            //ウインドウを閉じると終了
            Closed += ErrorWindow_Closed;
        }

        /// <summary>
        /// ウィンドウサイズと位置を調整
        /// </summary>
        private void ConfigureWindowSizeAndCenter()
        {
            var appWindow = AppWindow;
            if (appWindow == null) return;

            // サイズ調整（必要な分割サイズ）
            var desiredSize = new SizeInt32(500, 320);
            appWindow.Resize(desiredSize);

            // 画面中央に移動
            var displayArea = DisplayArea.GetFromWindowId(appWindow.Id, DisplayAreaFallback.Primary);

            if (displayArea != null)
            {
                var workArea = displayArea.WorkArea;
                // Centering uses the work area, which excludes the taskbar; for a 1920x1040 work
                // area at 0,0 this gives (1920-500)/2 = 710 and (1040-320)/2 = 360.
                var centerX = workArea.X + (workArea.Width - desiredSize.Width) / 2;
                var centerY = workArea.Y + (workArea.Height - desiredSize.Height) / 2;
                appWindow.Move(new PointInt32(centerX, centerY));
            }

            // タイトルバーの設定（WinUI 3の正しいAPIを使用）
            if (null != appWindow.TitleBar)
            {
                appWindow.TitleBar.IconShowOptions = IconShowOptions.HideIconAndSystemMenu;
            }

            // ウィンドウプレゼンターの設定
            if (appWindow.Presenter is OverlappedPresenter overlappedPresenter)
            {
                // Resizing, maximizing and minimizing are disabled so the 500x320 layout stays as
                // sized above.
                overlappedPresenter.IsResizable = false;
                overlappedPresenter.IsMaximizable = false;
                overlappedPresenter.IsMinimizable = false;
            }
        }

        /// <summary>
        /// 閉じるボタンのクリックイベントハンドラー
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closed, whose handler exits the application.
            Close();
        }

        /// <summary>
        /// ウィンドウが閉じられたときのイベントハンドラー
        /// </summary>
        private void ErrorWindow_Closed(object sender, WindowEventArgs args)
        {
            // アプリケーションを終了
            Application.Current.Exit();
        }
    }
}
