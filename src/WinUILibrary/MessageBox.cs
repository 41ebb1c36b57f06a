namespace WinUILibrary
{
    /// <summary>
    /// MessageBox の結果（値は Windows の MessageBox と同じ）
    /// </summary>
    public enum MessageBoxResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Yes = 6,
        No = 7,
    }

    /// <summary>
    /// MessageBox のボタン（値は Windows の MessageBox と同じ）
    /// </summary>
    public enum MessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4,
    }

    /// <summary>
    /// MessageBox のアイコン（値は Windows の MessageBox と同じ）
    /// </summary>
    public enum MessageBoxImage
    {
        None = 0,
        Error = 16,
        Question = 32,
        Exclamation = 48,
        Asterisk = 64,
    }
}
