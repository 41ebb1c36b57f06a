/*
 * Offers three ways to notify the user from WinUI code: a modal box awaited for the button the
 * user picks, a timed InfoBar toast and a timed TeachingTip popup. The modal path validates the
 * owner and hands caption, text, buttons, icon and default to a ContentBox, returning its result.
 * Both timed paths resolve a host Panel through GetPanel, insert their control on top of it, wait,
 * close it and remove it. ToastBackColor is shared state read by every toast.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Brush = Microsoft.UI.Xaml.Media.Brush;
using HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment;
using StackPanel = Microsoft.UI.Xaml.Controls.StackPanel;
using Thickness = Microsoft.UI.Xaml.Thickness;
using VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment;

namespace WinUILibrary
{
    //================================================
    // 使い方
    //================================================
    // MsgBox.PopupMsg(sender as Page,"Success !!","good job !!",Symbol.Accept);
    // MsgBox.PopupMsg(this,"Success !!","good job !!",Symbol.Accept);
    //================================================
    /// <summary>
    ///  MessageBox
    /// </summary>
    public static class MsgBox
    {
        public static async Task<MessageBoxResult> Show(object? owner,
            string messageBoxText, string caption,
            MessageBoxButton button, MessageBoxImage icon,
            Rect field = default)
        {
            // Forwards with MessageBoxResult.None as the default choice.
            return await Show(owner, messageBoxText, caption, button, icon, MessageBoxResult.None, field);
        }

        /// <summary>
        ///  MessageBox
        /// </summary>
        /// <param name="messageBoxText">message</param>
        /// <param name="caption">title</param>
        /// <param name="button">buttons</param>
        /// <param name="icon">icon</param>
        /// <param name="def">default</param>
        /// <returns>Result</returns>
        public static async Task<MessageBoxResult> Show(object? owner, string messageBoxText, string caption,
            MessageBoxButton button, MessageBoxImage icon,
            MessageBoxResult def,
            Rect field = default)
        {
            var page = owner as Page;
            var window = owner as Window;
            // An owner that is neither a Page nor a Window is rejected with None instead of
            // showing anything.
            if (owner != null && page == null && window == null)
            {
                return MessageBoxResult.None;
            }

            if (owner == null)
            {
                // Without an owner the box falls back to the main window, which must exist and
                // hold a FrameworkElement as content; otherwise None is returned.
                if (Libs.MainWindow?.Content is not FrameworkElement)
                {
                    return MessageBoxResult.None;
                }
            }

            // Only a Window owner is passed on; a Page owner, like a null one, is displayed
            // through Libs.MainWindow.
            ContentBox cb = new(window != null ? window : Libs.MainWindow)
            {
                MyTitle = caption,
                MyContent = messageBoxText,
            };
            cb.Set(button, icon, def);
            // The awaited result is whatever ContentBox.ShowAsync completes with after Set has
            // applied the buttons, icon and default.
            return await cb.ShowAsync();
        }

        /// <summary>
        /// コンテンツ表示エリアを取得する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private static Panel? GetPanel(object target)
        {
            // A Window or Page counts only when its Content is a Panel. A Panel passed directly is
            // used as is. Anything else gives null.
            // --- Window ---
            if (target is Window wnd
                && wnd.Content is Panel wndPanel)
            {
                return wndPanel;
            }

            // --- Page（実際は FrameworkElement で Panel を直接継承していない） ---
            if (target is Page page
                && page.Content is Panel pagePanel)
            {
                return pagePanel;
            }

            // --- Panel 直指定 ---
            if (target is Panel p)
            {
                return p;
            }
            return null;
        }

        /// <summary>
        /// トースト
        /// </summary>
        /// <param name="target"></param>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="severity"></param>
        /// <param name="durationMs"></param>
        /// <returns></returns>
        public async static Task ShowToast(object target, string title, string message,
            InfoBarSeverity severity = InfoBarSeverity.Informational, int durationMs = 3000)
        {
            var rootPanel = GetPanel(target);
            // Without a host panel the call returns at once and nothing is shown.
            if (rootPanel == null) { return; }

            var infoBar = new InfoBar()
            {
                Title = title,
                Message = message,
                Severity = severity,
                IsOpen = true,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(10, 10, 10, 0),
            };
            infoBar.CornerRadius = new CornerRadius(8);

            // Fully transparent black is the unset sentinel: with the default value the InfoBar
            // keeps its theme background.
            if (ToastBackColor != Color.FromArgb(0, 0, 0, 0))
            {
                infoBar.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(ToastBackColor);
            }

            if (rootPanel is Grid grid)
            {
                // Grid 全体に拡張（非常に安定した方法）
                Grid.SetRowSpan(infoBar, Math.Max(1, grid.RowDefinitions.Count));
                // Spanning every row and column makes the control cover the whole Grid, so the
                // centered alignment is relative to the full panel; Math.Max keeps the span at
                // least 1 when a Grid has no definitions and the count is 0.
                Grid.SetColumnSpan(infoBar, Math.Max(1, grid.ColumnDefinitions.Count));
                // The high z-index draws the toast above the panel's other children in the same
                // cell.
                Canvas.SetZIndex(infoBar, 9999);
            }

            // Pageルート 追加
            rootPanel.Children.Add(infoBar);

            // 指定時間待機
            await Task.Delay(durationMs);

            // フェードアウト（InfoBar はもともとフェードするが、安全のため明示閉じ）
            infoBar.IsOpen = false;
            // This extra half second lets the close transition play before removal, so a toast
            // stays about durationMs + 500 ms in the tree, 3.5 s with the defaults.
            await Task.Delay(500);

            // Pageルート 削除
            rootPanel.Children.Remove(infoBar);
        }

        /// <summary>
        /// Same timed lifecycle as ShowToast, but with a TeachingTip pointed at the host panel.
        /// With light set, the user can dismiss it early by clicking elsewhere, yet it is still
        /// closed and removed only after the delay.
        /// </summary>
        public async static Task PopupMsg(object target,
            string msg, string sub, Symbol symbol, bool light = true, int delay = 3000)
        {
            var rootPanel = GetPanel(target);
            if (rootPanel == null) { return; }

            var teachingTip = new TeachingTip
            {
                // ターゲット（全面オーバーレイなので UI の中心でも OK）
                Target = rootPanel,
                Title = msg,
                Subtitle = sub,
                IsOpen = true,
                IsLightDismissEnabled = light,
                IconSource = new SymbolIconSource() { Symbol = symbol },

                // 自分で設置してコントロールする
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
            };

            if (rootPanel is Grid grid)
            {
                // Grid 全体に拡張（非常に安定した方法）
                Grid.SetRowSpan(teachingTip, Math.Max(1, grid.RowDefinitions.Count));
                Grid.SetColumnSpan(teachingTip, Math.Max(1, grid.ColumnDefinitions.Count));
                Canvas.SetZIndex(teachingTip, 9999);
            }

            // Pageルート 追加
            rootPanel.Children.Add(teachingTip);

            // 指定時間待機
            await Task.Delay(delay);

            // フェードアウト（安全のため明示閉じ）
            teachingTip.IsOpen = false;
            await Task.Delay(500);

            // Pageルート 削除
            rootPanel.Children.Remove(teachingTip);
        }

        /// <summary>
        /// トーストの背景色
        /// </summary>
        public static Color ToastBackColor = Color.FromArgb(0, 0, 0, 0);
    }

}
