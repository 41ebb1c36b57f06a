/*
 * Checks that MsgBox.Show gives MessageBoxResult.None when it has no usable owner, and that
 * Media.IsEnable needs every listed library file in the folder.
 */
using MediaLibrary;
using Xunit;

namespace WinUILibrary.Tests;

public class MsgBoxTests
{
    [Fact]
    public async Task OwnerNeitherPageNorWindowGivesNone()
    {
        Assert.Equal(MessageBoxResult.None, await MsgBox.Show(new object(), "text", "caption", MessageBoxButton.YesNo, MessageBoxImage.Question));
    }

    [Fact]
    public async Task NullOwnerWithoutMainWindowGivesNone()
    {
        // The expected result depends on no main window being set, so this checks that
        // precondition first.
        Assert.Null(Libs.MainWindow);
        Assert.Equal(MessageBoxResult.None, await MsgBox.Show(null, "text", "caption", MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.OK));
    }
}

public class MediaIsEnableTests
{
    private static readonly string[] Files = ["MediaLibrary.dll", "SDL3.dll", "avcodec-63.dll", "avdevice-63.dll", "avfilter-12.dll", "avformat-63.dll", "avutil-61.dll", "swresample-7.dll", "swscale-10.dll"];

    [Theory]
    [InlineData(null, true)]
    [InlineData("avfilter-12.dll", false)]
    public void IsEnableNeedsEveryLibrary(string? missing, bool expected)
    {
        // The files are empty, so only their presence decides the expected result.
        string folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // A null missing name writes all nine files; otherwise that one name is left out.
            foreach (string name in Files.Where(name => name != missing))
            {
                File.WriteAllBytes(Path.Combine(folder, name), []);
            }

            Assert.Equal(expected, Media.IsEnable(folder));
        }
        finally
        {
            // The recursive delete removes the files too, even when the assertion fails.
            Directory.Delete(folder, true);
        }
    }
}
