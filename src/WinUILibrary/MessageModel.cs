/*
 * Builds localized startup-failure texts: a language index picks one row of a two-row string
 * table, and the constructor copies its four columns into public properties that callers may
 * overwrite afterwards.
 */
using System.Globalization;

namespace WinUILibrary
{
    public class MessageModel : ViewModelBase
    {
        public string BoxTitle { get; set; } = "";
        public string Message1 { get; set; } = "";
        public string Message2 { get; set; } = "";
        public string CloseBtn { get; set; } = "";

        /// <summary>
        /// Only the exact culture name ja-JP selects the Japanese row; any other culture, including
        /// plain ja, falls back to English.
        /// </summary>
        private int _lang = CultureInfo.CurrentUICulture.Name == "ja-JP" ? 1 : 0;

        private string[,] Message = new string[,]
        {
            { "" , "The application cannot be launched."                     , "Failed to load required components (C++ DLLs)."       ,"Close End" },
            { "" , "アプリケーションを起動できません"                       , "必要なコンポーネント（C++ DLL）のロードに失敗しました。","終了する" }
        };
        public MessageModel()
        {
            BoxTitle = Message[_lang, 0];
            Message1 = Message[_lang, 1];
            Message2 = Message[_lang, 2];
            CloseBtn = Message[_lang, 3];
        }
    }
}
