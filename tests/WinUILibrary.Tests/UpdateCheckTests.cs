/*
 * Serves fixed pages from a local PageServer and checks how SonetBlog and VectorRank read a name,
 * version and link from them. It also covers going through a proxy, cases that must fail, and how
 * VectorRank.DetermineEncodingAsync chooses a charset.
 */
using System.Text;
using Xunit;

namespace WinUILibrary.Tests;

public class UpdateCheckTests
{
    /// <summary>
    /// Registers code pages so Serve can encode pages as Shift_JIS or EUC-JP before VectorRank has
    /// run.
    /// </summary>
    static UpdateCheckTests()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    /// <summary>
    /// The content type and the byte encoding are set separately, so a page can be encoded in one
    /// charset while its header names none.
    /// </summary>
    private static PageServer Serve(string page, string contentType = "text/html; charset=utf-8", string encoding = "utf-8")
    {
        return new PageServer(Encoding.GetEncoding(encoding).GetBytes(page), contentType);
    }

    // An en-us store link: the ja-jp branch reaches Lang, which needs the Windows runtime.
    private const string Store = "https://apps.microsoft.com/store/detail/9ABC?hl=en-us";

    [Fact]
    public async Task SonetBlogReadsNameVersionAndLink()
    {
        using var server = Serve($"<meta name=\"x\" dc:title=\" Tool \" /><h2>履歴</h2><p>(version 2.1.0.3)</p><a href=\"{Store}\">store</a>");

        SoftVersion ver = await new SonetBlog().GetSoftVer(server.Url);

        Assert.True(ver.Result);
        Assert.Equal("Tool", ver.Name);
        Assert.Equal(new Version(2, 1, 0, 3), ver.Ver);
        Assert.Equal(Store, ver.DL);
    }

    [Fact]
    public async Task SonetBlogAsksThroughTheGivenProxy()
    {
        using var proxy = Serve($"dc:title=\"Tool\"<h2>履歴</h2>(version 2.1.0.3)<a href=\"{Store}\">store</a>");

        // The .invalid host cannot be resolved, so only the proxy can answer.
        SoftVersion ver = await new SonetBlog(proxy.Url).GetSoftVer("http://update.example.invalid/blog");

        Assert.True(ver.Result);
    }

    [Fact]
    public async Task SonetBlogNeedsAFourPartVersion()
    {
        // The same page with "version 2.1" must fail, so SonetBlog does not accept a two-part
        // number here, while VectorRank does.
        using var server = Serve($"dc:title=\"Tool\"<h2>履歴</h2>(version 2.1)<a href=\"{Store}\">store</a>");

        Assert.False((await new SonetBlog().GetSoftVer(server.Url)).Result);
    }

    [Fact]
    public async Task VectorRankReadsNameVersionAndLink()
    {
        // "Version history" yields no number, so the value comes from "Ver. 3.12.1." without its
        // trailing dot. The first link lacks "/download/", and the second loses its leading "//".
        using var server = Serve("<html><head><title> Tool for Windows </title></head><body>" +
            "<p>Version history</p><p>Ver. 3.12.1.</p><a href=\"/soft/win/\">list</a>" +
            "<a href=\"//www.vector.example/download/file/tool.html\">download</a></body></html>");

        SoftVersion ver = await new VectorRank().GetSoftVer(server.Url);

        Assert.True(ver.Result);
        Assert.Equal("Tool for Windows", ver.Name);
        Assert.Equal(new Version(3, 12, 1), ver.Ver);
        Assert.Equal("www.vector.example/download/file/tool.html", ver.DL);
    }

    [Fact]
    public async Task VectorRankWithoutDownloadLinkFails()
    {
        // The name and version are found, but the only href lacks "/download/", so Result stays
        // false.
        using var server = Serve("<title>Tool</title>Version 1.0 <a href=\"/soft/win/\">list</a>");

        Assert.False((await new VectorRank().GetSoftVer(server.Url)).Result);
    }

    [Theory]
    [InlineData("text/html; charset=Shift_JIS", "", "shift_jis")]
    [InlineData("text/html", "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=EUC-JP\">", "euc-jp")]
    public async Task JapanesePageIsReadInItsCharset(string contentType, string meta, string encoding)
    {
        // The first row names Shift_JIS in the header; the second sends plain text/html and names
        // EUC-JP in a meta tag. A correct Japanese Name shows the bytes were read in that charset.
        using var server = Serve($"<html><head>{meta}<title>動画プレーヤー</title></head>Version 1.5 <a href=\"https://www.vector.example/download/a.html\">a</a>", contentType, encoding);

        SoftVersion ver = await new VectorRank().GetSoftVer(server.Url);

        Assert.True(ver.Result);
        Assert.Equal("動画プレーヤー", ver.Name);
    }

    [Theory]
    [InlineData("<title>plain</title>")]
    [InlineData("<meta charset=\"x-no-such-charset\"><title>unknown</title>")]
    public async Task NoKnownCharsetGivesUtf8(string page)
    {
        // The header has no charset. The first row falls back because there is no meta charset,
        // the second because Encoding.GetEncoding does not know x-no-such-charset.
        using var server = Serve(page, "text/html");
        using var client = new HttpClient();
        using HttpResponseMessage response = await client.GetAsync(server.Url);

        Assert.Equal(Encoding.UTF8, await VectorRank.DetermineEncodingAsync(response));
    }
}
