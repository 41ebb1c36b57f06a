/*
 * Fetches a web page, optionally through a proxy, and reads the product's name, newest version and
 * download link out of its HTML. The constructor sets the process-wide default web proxy and
 * builds one HttpClientHandler that every GetHtml call reuses. GetSoftVer calls GetHtml and then
 * walks the text with a chain of IndexOf searches, each starting from the previous match. If any
 * marker is missing, it returns a SoftVersion whose Result is still false, with only the fields
 * found so far filled in.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Windows.Foundation;

namespace WinUILibrary;

public class SonetBlog
{
        /// <summary>
        /// Every HttpClient created in GetHtml shares this handler, so the proxy chosen in the
        /// constructor applies to all requests from this instance.
        /// </summary>
        HttpClientHandler _handler;

        public SonetBlog(string proxy = null)
        {
                // 参照に追加： using System.Net;
                WebRequest.DefaultWebProxy = null;
                // A null or empty proxy leaves no default proxy; a value such as "host:8080"
                // becomes a WebProxy whose true argument bypasses it for local addresses.
                if (null != proxy && 0 < proxy.Length)
                {
                        WebRequest.DefaultWebProxy = new WebProxy(proxy, true);
                }
                // 準備
                // HttpClientHandler does not read DefaultWebProxy by itself, so it is handed over.
                _handler = new HttpClientHandler { Proxy = WebRequest.DefaultWebProxy };
        }

        public async Task<SoftVersion> GetSoftVer(string strURL)
        {
                SoftVersion ver = new SoftVersion();
                // Result only becomes true after every field below has been found, so callers can
                // test it alone.
                ver.Result = false;
                // サーバーから文章を取得する
                string result = await GetHtml(strURL);
                if (string.IsNullOrEmpty(result))
                {
                        // 失敗
                        return ver;
                }
                // 作品名
                int pos1 = result.IndexOf("dc:title=\"");
                if(pos1 < 0){
                        /* 失敗 */ return ver;
                }
                // 10 is the length of the marker dc:title=" including its quote, so pos1 now
                // points at the first character of the title.
                pos1 += 10;
                int pos2 = result.IndexOf("\"", pos1);
                if(pos2 < 0){
                        /* 失敗 */ return ver;
                }
                // For dc:title=" My App " the name becomes "My App" after Trim.
                ver.Name = result.Substring(pos1, (pos2 - pos1)).Trim();
                // アプリバージョン 履歴にある version 文字列は、履歴の最初にあり最新のバージョン
                pos1 = result.IndexOf("<h2>履歴</h2>");
                if(pos1 < 0){
                        /* 失敗 */ return ver;
                }
                // Searching from the history heading takes the first "version" after it, which is
                // the newest entry in the history.
                pos1 = result.IndexOf("version", pos1);
                if(pos1 < 0){
                        /* 失敗 */ return ver;
                }
                pos1 += 7;
                pos2 = result.IndexOf(")", pos1);
                if(pos2 < 0){
                        /* 失敗 */ return ver;
                }
                string value = result.Substring(pos1, (pos2 - pos1)).Trim();
                string[] v = value.Split('.');
                // Only four-part values are accepted, so "1.2.3" fails here and Ver stays unset.
                if(4 != v.Length){
                        /* 失敗 */ return ver;
                }
                ver.Ver = new Version(value);
                // 配布先
                pos1 = result.IndexOf("https://apps.microsoft.com/store");
                if(pos1 < 0){
                        /* 失敗 */ return ver;
                }
                // The link ends where the href's closing quote meets the tag's >, so DL holds the
                // bare URL without the quote.
                pos2 = result.IndexOf("\">", pos1);
                if(pos2 < 0){
                        /* 失敗 */ return ver;
                }
                ver.DL = result.Substring(pos1, (pos2 - pos1)).Trim();
                // 表示言語合わせ
                if (0 < ver.DL.IndexOf("ja-jp") && !Lang.isJapan)
                {
                        // Only when the UI is not Japanese and "ja-jp" appears after the first
                        // character, e.g. ".../ja-jp/..." becomes ".../en-us/...".
                        ver.DL = ver.DL.Replace("ja-jp", "en-us");
                }
                ver.Result = true;
                return ver;
        }
        /// <summary>
        /// サーバーから文書データを取得する
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        internal async Task<string> GetHtml(string url)
        {
                // Stays empty on any failure, and GetSoftVer treats an empty result as failure.
                string data = string.Empty;
                try
                {
                        HttpClient httpClient = new HttpClient(_handler);
                        // サーバーへアクセスする
                        HttpResponseMessage response = await httpClient.GetAsync(url);
                        // エラーだったら例外発生
                        response.EnsureSuccessStatusCode();
                        // エンコード方式を取得する
                        Encoding encoding = await VectorRank.DetermineEncodingAsync(response);
                        // ストリームを使って文書データ取得する
                        using (Stream stream = await response.Content.ReadAsStreamAsync())
                        {
                                // The true argument lets a byte order mark in the stream override
                                // the encoding chosen from the response.
                                using (TextReader reader = new StreamReader(stream, encoding, true))
                                {
                                        // 文章全体を読み込む
                                        data = await reader.ReadToEndAsync();
                                }
                        }
                }
                catch (Exception)
                {
                        // 失敗した
                        string msg = (Lang.isJapan) ? "サーバーに接続できませんでした" : "Could not connect to the server.";
                        // Any exception, including a non-success status raised by
                        // EnsureSuccessStatusCode, shows this message on the main window, and the
                        // caller then receives the empty string.
                        await MsgBox.Show(Libs.MainWindow, msg, "ERROR", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                return data;
        }
}
