// Stand-in, off Windows only, for the code that the XAML compiler (a Windows program) generates
// from ContentBox.xaml, VersionBox.xaml and ErrorWindow.xaml: the named elements and
// InitializeComponent that the code-behind uses. WinUI windows can't be made here, so
// InitializeComponent throws.
using Microsoft.UI.Xaml.Controls;

namespace WinUILibrary;

public sealed partial class ContentBox
{
    private Grid RootGrid = null!;
    private Button PrimaryBtn = null!;
    private Button SecondBtn = null!;
    private Button CloseBtn = null!;

    private void InitializeComponent() => throw new PlatformNotSupportedException("WinUI pages need Windows.");
}

public sealed partial class VersionBox
{
    private Grid RootGrid = null!;
    private Button PrimaryButton = null!;
    private Button CloseButton = null!;

    private void InitializeComponent() => throw new PlatformNotSupportedException("WinUI pages need Windows.");
}

public sealed partial class ErrorWindow
{
    private void InitializeComponent() => throw new PlatformNotSupportedException("WinUI pages need Windows.");
}
