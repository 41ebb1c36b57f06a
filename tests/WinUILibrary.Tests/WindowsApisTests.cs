/*
 * Checks WINDOWPLACEMENT's CSV round trip and its fallbacks, its rectangle helpers, and the
 * RectInt32 extensions, which treat the right and bottom edges as outside the rectangle.
 */
using Windows.Graphics;
using Xunit;

namespace WinUILibrary.Tests;

public class WindowPlacementTests
{
    // Init's length: the size of the struct, eleven ints.
    private const int Length = 44;

    [Fact]
    public void CsvRoundTripKeepsEveryField()
    {
        // Eleven fields in struct order, the first being the struct length.
        string csv = $"{Length},1,3,-1,-2,5,6,100,200,900,700";

        Assert.Equal(csv, WINDOWPLACEMENT.CreateFromCsv(csv).ToCsvString());
    }

    [Fact]
    public void CsvWithWrongFieldCountGivesInitValues()
    {
        // Three fields instead of eleven give the initial values, with the length filled in.
        Assert.Equal($"{Length},0,0,-1,-1,-1,-1,0,0,0,0", WINDOWPLACEMENT.CreateFromCsv("1,2,3").ToCsvString());
    }

    [Fact]
    public void CsvFieldThatIsNotANumberGivesZero()
    {
        // "x" and the empty last field both become 0, and the leading 0 is replaced by the length.
        Assert.Equal($"{Length},1,0,3,4,5,6,7,8,9,0", WINDOWPLACEMENT.CreateFromCsv("0,1,x,3,4,5,6,7,8,9,").ToCsvString());
    }

    [Fact]
    public void ToRectIsEmptyAndMove()
    {
        var placement = WINDOWPLACEMENT.CreateFromCsv("0,0,0,0,0,0,0,100,200,400,350");

        // The last four fields are left, top, right and bottom, so 100,200,400,350 gives width 300
        // and height 150.
        Assert.Equal(new Windows.Foundation.Rect(100, 200, 300, 150), placement.ToRect());
        Assert.False(placement.IsEmpty());

        // Move keeps the size and puts the top-left corner at the given point.
        placement = placement.Move(10, 20);
        Assert.Equal(new Windows.Foundation.Rect(10, 20, 300, 150), placement.ToRect());

        // Left and right are both 5, so a zero width counts as empty even with a height of 85.
        Assert.True(WINDOWPLACEMENT.CreateFromCsv("0,0,0,0,0,0,0,5,5,5,90").IsEmpty());
    }
}

public class RectInt32ExtensionsTests
{
    /// <summary>
    /// Inside points run from x 10 to 109 and y 20 to 69.
    /// </summary>
    private static readonly RectInt32 Rect = new(10, 20, 100, 50);

    [Fact]
    public void ContainsPointExcludesRightAndBottom()
    {
        Assert.True(Rect.Contains(10, 20));
        Assert.True(Rect.Contains(new PointInt32(109, 69)));
        Assert.False(Rect.Contains(110, 30));
        Assert.False(Rect.Contains(50, 70));
        Assert.False(Rect.Contains(9, 30));
    }

    [Fact]
    public void ContainsRectUpToTheEdges()
    {
        Assert.True(Rect.Contains(Rect));
        Assert.True(Rect.Contains(new RectInt32(60, 40, 50, 30)));
        // Shifting one pixel right puts the inner right edge at 111, past Rect's edge at 110.
        Assert.False(Rect.Contains(new RectInt32(61, 40, 50, 30)));
    }

    [Fact]
    public void IntersectsWithNeedsAnOverlap()
    {
        Assert.True(Rect.IntersectsWith(new RectInt32(109, 69, 10, 10)));
        // Touching at x 110 or y 70 is not an overlap, while the rectangle at 109,69 shares one
        // pixel.
        Assert.False(Rect.IntersectsWith(new RectInt32(110, 20, 10, 10)));
        Assert.False(Rect.IntersectsWith(new RectInt32(10, 70, 10, 10)));
        Assert.False(Rect.IntersectsWith(new RectInt32(0, 0, 10, 10)));
    }
}
