/*
 * Holds a window placement as eleven flat integers, in the field order of the Win32
 * WINDOWPLACEMENT with its points and rectangle split into separate fields, and converts it to and
 * from comma-separated text and a Windows.Foundation.Rect. CreateFromCsv starts from Init's
 * defaults and overwrites them field by field, in the same order ToCsvString writes them, so the
 * two round-trip. IsEmpty and Move both work through ToRect, which derives the size from the
 * normal-position edges. RectInt32Extensions adds edge accessors and hit tests in which the right
 * and bottom edges are exclusive.
 */
using System;
using System.Runtime.InteropServices;

namespace WinUILibrary;

[StructLayout(LayoutKind.Sequential)]
[System.Serializable]
[System.Reflection.Obfuscation(Exclude = true)]
public struct WINDOWPLACEMENT {
    /// <summary>
    /// Byte size of the struct, filled in by Init; CreateFromCsv ignores the stored text value and
    /// keeps Init's.
    /// </summary>
    public int  length;
    public int  flags;
    public int  showCmd;
    /// <summary>
    /// Init sets the min and max positions to -1, but a CSV field that fails to parse becomes 0,
    /// not -1.
    /// </summary>
    public int  ptMinPosition_x;
    public int  ptMinPosition_y;
    public int  ptMaxPosition_x;
    public int  ptMaxPosition_y;
    /// <summary>
    /// Edges rather than a size; ToRect gets the width and height by subtraction.
    /// </summary>
    public int  rcNormalPosition_left;
    public int  rcNormalPosition_top;
    public int  rcNormalPosition_right;
    public int  rcNormalPosition_bottom;

    /// <summary>
    /// A default struct has length 0, so this should run before the value is used as a placement.
    /// </summary>
    public void Init() {
        this.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
        this.flags = 0;
        this.showCmd = 0;
        this.ptMinPosition_x = this.ptMinPosition_y = this.ptMaxPosition_x = this.ptMaxPosition_y = -1;
        this.rcNormalPosition_left = this.rcNormalPosition_top = this.rcNormalPosition_right = this.rcNormalPosition_bottom = 0;
    }
    /// <summary>
    /// Also true when the edges are inverted, because ToRect then returns an all-zero rect.
    /// </summary>
    public bool IsEmpty() {
        Windows.Foundation.Rect result = ToRect();

        return (0.0d == result.Width) || (0.0d == result.Height);
    }
    public string ToCsvString() {
        return $"{length},{flags},{showCmd},{ptMinPosition_x},{ptMinPosition_y},{ptMaxPosition_x},{ptMaxPosition_y},{rcNormalPosition_left},{rcNormalPosition_top},{rcNormalPosition_right},{rcNormalPosition_bottom}";
    }
    /// <summary>
    /// Example: left 100, top 50, right 900, bottom 650 give Rect(100, 50, 800, 600).
    /// </summary>
    public Windows.Foundation.Rect ToRect() {
        int   sizeX = rcNormalPosition_right  - rcNormalPosition_left;
        int   sizeY = rcNormalPosition_bottom - rcNormalPosition_top;
        // Rect rejects a negative width or height, so a right edge left of the left edge yields an
        // all-zero rect instead of an exception.
        try {
            return new Windows.Foundation.Rect(rcNormalPosition_left, rcNormalPosition_top, sizeX, sizeY);
        }
        catch ( Exception ) {
            return new Windows.Foundation.Rect();
        }
    }
    /// <summary>
    /// Keeps the width and height and moves the top-left corner; for example, edges 100,50,900,650
    /// moved to (0,0) become 0,0,800,600. Because this is a struct, it changes this value in place
    /// and returns a copy. Inverted edges collapse to zero size at (x,y).
    /// </summary>
    public WINDOWPLACEMENT Move(int x, int y) {
        Windows.Foundation.Rect  wndRect = this.ToRect();
        this.rcNormalPosition_left       = x;
        this.rcNormalPosition_top        = y;
        this.rcNormalPosition_right      = (int)( x + wndRect.Width );
        this.rcNormalPosition_bottom     = (int)( y + wndRect.Height );

        return this;
    }

    static public WINDOWPLACEMENT CreateFromCsv(string csv) {
        WINDOWPLACEMENT result  = new();
        result.Init();

        string[]  arguments = csv.Split(',');
        // With any other field count, the Init defaults come back unchanged.
        if ( 11 != arguments.Length ) {
            return result;
        }
        for ( int i = 0; i < arguments.Length; ++i ) {
            switch ( i ) {
           // The stored length is skipped so the size set by Init stays.
           case  0:
                break;
           case  1:
                // Every field below follows the same rule: a value that does not parse as an int
                // becomes 0.
                if ( int.TryParse(arguments[i], out int flags) ) {
                    result.flags = flags;
                }
                else {
                    result.flags = 0;
                }
                break;
           case  2:
                if ( int.TryParse(arguments[i], out int showCmd) ) {
                    result.showCmd = showCmd;
                }
                else {
                    result.showCmd = 0;
                }
                break;
           case  3:
                if ( int.TryParse(arguments[i], out int ptMinPositionX) ) {
                    result.ptMinPosition_x = ptMinPositionX;
                }
                else {
                    result.ptMinPosition_x = 0;
                }
                break;
           case  4:
                if ( int.TryParse(arguments[i], out int ptMinPositionY) ) {
                    result.ptMinPosition_y = ptMinPositionY;
                }
                else {
                    result.ptMinPosition_y = 0;
                }
                break;
           case  5:
                if ( int.TryParse(arguments[i], out int ptMaxPositionX) ) {
                    result.ptMaxPosition_x = ptMaxPositionX;
                }
                else {
                    result.ptMaxPosition_x = 0;
                }
                break;
           case  6:
                if ( int.TryParse(arguments[i], out int ptMaxPositionY) ) {
                    result.ptMaxPosition_y = ptMaxPositionY;
                }
                else {
                    result.ptMaxPosition_y = 0;
                }
                break;
           case  7:
                if ( int.TryParse(arguments[i], out int rcNormalPositionLeft) ) {
                    result.rcNormalPosition_left = rcNormalPositionLeft;
                }
                else {
                    result.rcNormalPosition_left = 0;
                }
                break;
           case  8:
                if ( int.TryParse(arguments[i], out int rcNormalPositionTop) ) {
                    result.rcNormalPosition_top  = rcNormalPositionTop;
                }
                else {
                    result.rcNormalPosition_top = 0;
                }
                break;
           case  9:
                if ( int.TryParse(arguments[i], out int rcNormalPositionRight) ) {
                    result.rcNormalPosition_right = rcNormalPositionRight;
                }
                else {
                    result.rcNormalPosition_right = 0;
                }
                break;
           case  10:
                if ( int.TryParse(arguments[i], out int rcNormalPositionBottom) ) {
                    result.rcNormalPosition_bottom = rcNormalPositionBottom;
                }
                else {
                    result.rcNormalPosition_bottom = 0;
                }
                break;
            }
        }
        return result;
    }
}

/// <summary>
/// Right and Bottom are exclusive. For example, with X 10 and Width 5, Right is 15, so a point at x
/// 14 is inside and one at x 15 is not.
/// </summary>
public static class RectInt32Extensions {
    public static int Left(this Windows.Graphics.RectInt32 rect) {
        return rect.X;
    }
    public static int Top(this Windows.Graphics.RectInt32 rect) {
        return rect.Y;
    }
    public static int Right(this Windows.Graphics.RectInt32 rect) {
        return rect.X + rect.Width;

    }
    public static int Bottom(this Windows.Graphics.RectInt32 rect) {
        return rect.Y + rect.Height;

    }
    public static bool Contains(this Windows.Graphics.RectInt32 rect, int x, int y) {
        return ( ( ( ( x >= rect.Left() ) && ( x < rect.Right() ) ) && ( y >= rect.Top() ) ) && ( y < rect.Bottom() ) );
    }
    /// <summary>
    /// Inclusive on all edges, so a rectangle contains an identical one.
    /// </summary>
    public static bool Contains(this Windows.Graphics.RectInt32 rect, Windows.Graphics.RectInt32 dist) {
        return ( ( ( ( ( rect.Left() <= dist.Left() ) && ( dist.Right() <= rect.Right() ) ) && ( rect.Top() <= dist.Top() ) ) && ( dist.Bottom() <= rect.Bottom() ) ) );
    }
    /// <summary>
    /// Strict comparisons: rectangles that only share an edge, such as X 0 Width 10 and X 10, do
    /// not intersect.
    /// </summary>
    public static bool IntersectsWith(this Windows.Graphics.RectInt32 rect, Windows.Graphics.RectInt32 dist) {
        return ( ( ( ( rect.Left() < dist.Right() ) && ( rect.Right() > dist.Left() ) ) && ( rect.Top() < dist.Bottom() ) ) && ( rect.Bottom() > dist.Top() ) );
    }
    /// <summary>
    /// Uses the same half-open test as the x,y overload.
    /// </summary>
    public static bool Contains(this Windows.Graphics.RectInt32 rect, Windows.Graphics.PointInt32 point) {
        return rect.Contains(point.X, point.Y);
    }
}
