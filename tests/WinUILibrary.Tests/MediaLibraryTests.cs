/*
 * Checks time-label formatting, including dropping fractional seconds, the slider tooltip
 * converter, and that both thumbnail helpers return null for a file that is not media.
 */
using MediaLibrary;
using Xunit;

namespace WinUILibrary.Tests;

public class MediaLibraryTests
{
    [Theory]
    [InlineData(65.9, "1:05")]
    [InlineData(3725.5, "1:02:05")]
    public void TimeConvertDropsTheFraction(double seconds, string expected)
    {
        Assert.Equal(expected, Util.TimeConvert(seconds));
    }

    [Fact]
    public void ConverterGivesToolTipText()
    {
        // The value must be a boxed double, because Convert casts it straight to double.
        Assert.Equal("10:00", new SecondsToTimeLabelConverter().Convert(600.0, typeof(string), null!, "en-US"));
    }

    [Fact]
    public async Task ThumbnailOfOtherFileIsNull()
    {
        Assert.Null(await Thumbnail.GetThumbnailBitmapAsync("notes.txt", 160, 90));
        Assert.Null(await Thumbnail.GetThumbnailUnifiedAsync("notes.txt", 160, 90));
    }
}
