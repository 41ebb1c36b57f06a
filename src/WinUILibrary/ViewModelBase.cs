/*
 * Provides shared helpers: a view-model base that raises change notifications, a resolver for a
 * per-assembly local data folder built from the company and product attributes, and a static
 * string resource lookup that can follow a chosen language.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Microsoft.Windows.ApplicationModel.Resources;
using System.Reflection;

namespace WinUILibrary
{
	public class ViewModelBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler? PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged and returns true only when Equals reports a change.
		/// CallerMemberName supplies the calling property's name.
		/// </summary>
		protected bool SetProperty<T>(ref T field, T newValue, [CallerMemberName] string? propertyName = null)
		{
			if (!Equals(field, newValue))
			{
				field = newValue;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lets callers raise a notification without storing a value, for example for a derived
		/// property.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	public class AssemblyData
	{
		///	<summary>
		///	ローカルフォルダ
		///	<para>LocalApplicationData/Company/Product</para>
		///	</summary>
		///	<returns>ローカルフォルダ</returns>
		public static string GetFilePath(Assembly asm, string root = "")
		{
			// Any failure, such as a missing attribute or a folder that cannot be created, returns
			// the temp folder instead.
			try
			{
				if (string.IsNullOrEmpty(root))
					root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				if (Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute)) is not AssemblyCompanyAttribute attr)
					throw new ArgumentException("Company-key Error!!");

				string dstDirectry = Path.Combine(root, attr.Company);
				// Each level is created as needed, giving LocalApplicationData/Company/Product by
				// default.
				if (!Directory.Exists(dstDirectry)) Directory.CreateDirectory(dstDirectry);

				if (Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute)) is not AssemblyProductAttribute atrb)
					throw new ArgumentException("Product-key Error!!");
				dstDirectry = Path.Combine(dstDirectry, atrb.Product);
				if (!Directory.Exists(dstDirectry)) Directory.CreateDirectory(dstDirectry);
				return dstDirectry;
			}
			catch (Exception)
			{
				return Path.GetTempPath();
			}
		}

		///	<summary>
		///	ローカルフォルダ
		///	<para>LocalApplicationData/Company/Product</para>
		///	</summary>
		///	<returns>ローカルフォルダ</returns>
		public static string GetFilePath(Assembly asm, string strFile, bool load)
		{
			// When load is true, a file of that name in the temp folder is moved into the data
			// folder, unless one already exists there. Errors are ignored, and the folder path is
			// returned either way.
			string dstDirectry = GetFilePath(asm);
			if (load)
			{
				try
				{
					// 一時フォルダ内のファイル
					FileInfo srcFile = new(Path.Combine(Path.GetTempPath(), strFile));

					if (srcFile.Exists)
					{
						// ファイル移動
						string strFilename = Path.Combine(dstDirectry, strFile);
						FileInfo newname = new(strFilename);
						if (!newname.Exists) srcFile.MoveTo(strFilename);
					}
				}
				catch
				{
				}
			}
			return dstDirectry;
		}
	}

	public static class Lang
	{
		private static readonly ResourceLoader _resourceLoader = new();

		private static string? _code;
		public static string? Code
		{
			get => _code;
			set
			{
				try
				{
					// Code keeps the new value even when creating the context fails.
					_code = value;
					_context = _manager.CreateResourceContext();
					_context.QualifierValues[ "Language" ] = _code!;
				}
				catch
				{
				}
			}
		}

		private static readonly ResourceManager _manager = new();
		private static ResourceContext? _context;

		public static string GetResource(string key)
		{
			try
			{
				// With no code set, the default loader is used. Otherwise the lookup goes through
				// the language context under "Resources/{key}". Any failure returns an empty
				// string.
				if (string.IsNullOrEmpty(_code))
				{
					return _resourceLoader.GetString(key);
				}
				return _manager.MainResourceMap.GetValue(@$"Resources/{key}", _context).ValueAsString;
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// True only for the exact code "ja-JP".
		/// </summary>
		public static bool isJapan => "ja-JP" == Code;
	}
}
