/*
 * Checks for a newer release by reading an HTML page. GetSoftVer fetches the text through a
 * SonetBlog built with the optional proxy. It then fills a SoftVersion with the title, the first
 * well-formed version number and the first download link, and sets Result only when all three are
 * found. DetermineEncodingAsync picks a text encoding from the Content-Type header, then from meta
 * tags, and falls back to UTF-8. The static constructor registers the code-page provider so names
 * like Shift_JIS and EUC-JP resolve.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace WinUILibrary;

/// <summary>
/// Vector のソフト紹介ページから最新版を調べる
/// Reads the latest version from the software's page on the Vector download site.
/// </summary>
public class VectorRank
{
        /// <summary>
        /// 文書の取得は SonetBlog と同じ（プロキシ設定もエラー表示も）
        /// </summary>
        SonetBlog _blog;

        /// <summary>
        /// Runs before the first use of the type, so DetermineEncodingAsync can resolve code-page
        /// names even when it is called without an instance.
        /// </summary>
        static VectorRank()
        {
                // Shift_JIS や EUC-JP を使えるようにする
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public VectorRank(string? proxy = null)
        {
                _blog = new SonetBlog(proxy);
        }

        public async Task<SoftVersion> GetSoftVer(string strURL)
        {
                // Name is the <title> text, Ver the first "Version" or "Ver." followed by a dotted
                // number of two to four parts, DL the first href that holds "/download/".
                SoftVersion ver = new SoftVersion();
                // Each early return below hands back this object with Result false and whatever
                // was already filled in, for example Name without Ver.
                ver.Result = false;
                // サーバーから文章を取得する
                string result = await _blog.GetHtml(strURL);
                if (string.IsNullOrEmpty(result))
                {
                        // 失敗
                        return ver;
                }
                // 作品名
                int pos1 = result.IndexOf("<title>");
                if(pos1 < 0){
                        /* 失敗 */ return ver;
                }
                // Skips the 7 characters of "<title>" so the name starts after the tag; the tag
                // match is case-sensitive.
                pos1 += 7;
                int pos2 = result.IndexOf("</title>", pos1);
                if(pos2 < 0){
                        /* 失敗 */ return ver;
                }
                ver.Name = result.Substring(pos1, (pos2 - pos1)).Trim();
                // アプリバージョン
                pos1 = 0;
                // Tries each "Version" or "Ver." in turn until one is followed by a usable number.
                // pos1 always moves past the matched word, so the loop ends once no more matches
                // remain.
                while (null == ver.Ver)
                {
                        int pos3 = result.IndexOf("Version", pos1);
                        int pos4 = result.IndexOf("Ver.", pos1);
                        if(pos3 < 0 && pos4 < 0){
                                /* 失敗 */ return ver;
                        }
                        // Takes whichever marker comes first and skips its length (4 for "Ver.", 7
                        // for "Version"). Example: "Version history … Ver. 3.12.1." gives an empty
                        // value after "Version", so the next pass finds "Ver." and reads 3.12.1.
                        pos1 = (pos3 < 0 || (0 <= pos4 && pos4 < pos3)) ? pos4 + 4 : pos3 + 7;
                        // Only spaces are skipped; any other gap before the digits leaves the
                        // value empty.
                        for (pos2 = pos1; pos2 < result.Length && ' ' == result[pos2]; ++pos2) { }
                        int start = pos2;
                        for (; pos2 < result.Length && (char.IsAsciiDigit(result[pos2]) || '.' == result[pos2]); ++pos2) { }
                        // A trailing dot from sentence punctuation is dropped: "3.12.1." becomes
                        // "3.12.1".
                        string value = result.Substring(start, (pos2 - start)).TrimEnd('.');
                        int parts = value.Split('.').Length;
                        // Rejects a bare "5" (one part) and "1.2.3.4.5" (five parts).
                        // Version.TryParse also rejects an empty string and values like "1..2".
                        if (2 <= parts && parts <= 4 && Version.TryParse(value, out Version? found))
                        {
                                ver.Ver = found;
                        }
                }
                // 配布先
                pos1 = 0;
                while (null == ver.DL)
                {
                        // Only double-quoted href values are found.
                        pos1 = result.IndexOf("href=\"", pos1);
                        if(pos1 < 0){
                                /* 失敗 */ return ver;
                        }
                        pos1 += 6;
                        pos2 = result.IndexOf("\"", pos1);
                        if(pos2 < 0){
                                /* 失敗 */ return ver;
                        }
                        string link = result.Substring(pos1, (pos2 - pos1)).Trim();
                        // A link without "/download/", such as "/soft/win/", is skipped, and the
                        // search resumes after its opening quote.
                        if (0 <= link.IndexOf("/download/"))
                        {
                                // スキームのない "//www..." は "www..." にする
                                ver.DL = link.StartsWith("//") ? link.Substring(2) : link;
                        }
                }
                // Reached only once Name, Ver and DL are all set.
                ver.Result = true;
                return ver;
        }

        /// <summary>
        /// 文書のエンコードを決める：ヘッダーの charset、なければ meta タグの charset、なければ UTF-8
        /// </summary>
        public static async Task<Encoding> DetermineEncodingAsync(HttpResponseMessage response)
        {
                // The header's charset wins, for example "text/html; charset=Shift_JIS".
                string? charset = response.Content.Headers.ContentType?.CharSet;
                if (string.IsNullOrEmpty(charset))
                {
                        // charset は ASCII なので、1 バイト 1 文字で読めば見つかる
                        string page = Encoding.Latin1.GetString(await response.Content.ReadAsByteArrayAsync());
                        // Checks each "<meta" tag in document order, ignoring case, until one
                        // yields a charset.
                        for (int pos1 = page.IndexOf("<meta", StringComparison.OrdinalIgnoreCase);
                             0 <= pos1 && string.IsNullOrEmpty(charset);
                             pos1 = page.IndexOf("<meta", pos1 + 5, StringComparison.OrdinalIgnoreCase))
                        {
                                int pos2 = page.IndexOf('>', pos1);
                                if(pos2 < 0){
                                        break;
                                }
                                // The tag text runs to its first '>', so this covers both <meta
                                // charset="…"> and the http-equiv form with content="text/html;
                                // charset=EUC-JP".
                                string tag = page.Substring(pos1, (pos2 - pos1));
                                int pos3 = tag.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
                                if (0 <= pos3)
                                {
                                        // Strips an opening quote and cuts at the first quote,
                                        // space, semicolon or slash: charset=EUC-JP"> gives
                                        // EUC-JP.
                                        charset = tag.Substring(pos3 + 8).TrimStart('"', '\'').Split('"', '\'', ' ', ';', '/')[0];
                                }
                        }
                }
                try
                {
                        if (!string.IsNullOrEmpty(charset))
                        {
                                // Removes quotes around a header value such as "utf-8". An unknown
                                // name throws ArgumentException, which falls through to UTF-8.
                                return Encoding.GetEncoding(charset.Trim('"'));
                        }
                }
                catch (ArgumentException)
                {
                        // 知らない名前
                }
                // Reached when no charset is found or the name is not recognized.
                return Encoding.UTF8;
        }
}
