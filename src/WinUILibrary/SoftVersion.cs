using System;

namespace WinUILibrary;

/// <summary>
/// 最新版の確認結果
/// The result of a version check.
/// </summary>
public class SoftVersion
{
        public bool Result;
        public string? Name;
        public Version? Ver;
        public string? DL;
}
