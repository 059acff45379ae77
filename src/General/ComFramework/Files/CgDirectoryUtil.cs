using System;
using System.Collections;
using System.IO;
using System.Collections.Specialized;
using Milavel.General.ComFramework.Utils;


namespace Milavel.General.ComFramework.Files
{
	/// <summary>
	///
	///		ディレクトリに関する機能を提供するユーティリティクラスです。
	///
	///		このクラスには、次のメソッドが存在する。
	///			#Delete
	///			#Create
	///			#IsExists
	///			#HasSubDirectory
	///			#HasEntries
	///			#IsDirectory
	///
	///			#GetEntries
	///			#GetSubDirectories
	///			#GetSubDirectoryInfos
	///			#GetFiles
	///			#GetFileInfos
	///			#GetFileInfos
	///
	///			#GetDirectoryName
	///			#GetDriveName
	///
	///			#GetLogicalDrives
	///
	///			#SearchFilePathList
	///			#GetReafEntries
	///
	/// </summary>
	///
	/// <remarks>
	///
	///		このクラスは静的なクラスです。
	///
	///			使用方法：
	///				・ System.IO.Directory クラスから、機能を抜粋して利用しています。
	///				・ 機能集のユーティリティにしか過ぎないので、静的なクラスにしています。
	///
	///		注意：
	///			・ 組み込みクラスが同様の機能を持っている際は、それを使用してください。
	///
	///				静的な機能集クラスはオーバーヘッドが大きく、処理効率がよくない。
	///
	/// </remarks>
	///
	public static class CgDirectoryUtil
	{
		///
		///		ディレクトリを削除するメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <return>
		///		ディレクトリを削除できた場合は true を、そうでない場合は false を返します。
		///		※ ディレクトリが存在しない場合にも、true を返します。
		/// </return>
		///
		public static bool Delete(string directory)
		{
			var result = true;
			try
			{
				// Recursive delete: files and nested folders go too, not only an empty directory.
				System.IO.Directory.Delete(directory, true);
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				result = true;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		ディレクトリを生成するメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <return>
		///		ディレクトリを生成できた場合は true を、そうでない場合は false を返します。
		///		既にパスが存在する場合も true を返します。
		/// </return>
		///
		public static bool Create(string directory)
		{
			var result = true;
			try
			{
				// CreateDirectory also creates missing parent folders, so a deep path works in one
				// call.
				if (!IsExists(directory))
				{
					System.IO.Directory.CreateDirectory(directory);
				}
			}
			catch (Exception)
			{
				result = false;
			} 
			return result;
		}

		///
		///		ディレクトリの存在確認をするメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <return>
		///		ディレクトリが存在する場合 true を、
		///		そうでない場合は false を返します。
		/// </return>
		///
		public static bool IsExists(string directory)
		{
			return System.IO.Directory.Exists(directory);
		}

		///
		///		指定したディレクトリが、
		///		サブディレクトリを含んでいるか確認するメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <return>
		///		サブディレクトリを含む場合は true を、
		///		サブディレクトリを含まない場合は false を返します。
		/// </return>
		///
		public static bool HasSubDirectory(string directory)
		{
			var result = false;
			try
			{
				// Any failure (missing folder, no access) lands in the catch, so false cannot tell
				// "no subfolders" from "unreadable".
				var arrayList = System.IO.Directory.GetDirectories(directory);
				
				if (!CgInstanceUtil.IsNull(arrayList))
				{
					result = (arrayList.Length > 0);
				}
			}
			catch (Exception)
			{
				result = false;
			}

			return result;
		}

		///
		///		指定したディレクトリに、
		///		サブディレクトリやファイルが存在するかを確認するメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <return>
		///		サブディレクトリやファイルが存在する場合は true を、
		///		そうでない場合は false を返します。
		/// </return>
		///
		public static bool HasEntries(string directory)
		{
			var result = false;
			try
			{
				// GetEntries returns null on error, so an unreadable or missing directory reads as
				// having no entries.
				string[] entries = GetEntries(directory);

				if (!CgInstanceUtil.IsNull(entries))
				{
					result = (entries.Length > 0);
				}
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		IOディレクトリであるかを判定するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		IOディレクトリの場合は true を、
		///		そうでない場合は false を返します。
		///		※エラー時は false です。
		/// </return>
		///
		public static bool IsDirectory(string path)
		{
			var result = false;
			try
			{
				// Behaviour depends on CgAttributeInfo; any exception from it, such as for a
				// missing path, yields false.
				IgAttributeInfo attributeInfo = new CgAttributeInfo(path);
				result = attributeInfo.IsDirectory;
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		ディレクトリ配下の
		///		サブディレクトリ、ファイルのパスを配列で返すメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		///	</param>
		///
		/// <return>
		///		ディレクトリ配下のディレクトリ、ファイルのパスの配列を返します。
		///		※エラー時は null を返します。
		/// </return>
		///
		public static string[] GetEntries(string directory)
		{
			string[] entries = null;

			try
			{
				// Returns files and subdirectories together as full paths, in no guaranteed order.
				entries = System.IO.Directory.GetFileSystemEntries(directory);
			}
			catch (Exception)
			{
				entries = null;
			}
			return entries;
		}

		///
		///		ディレクトリ配下のサブディレクトリのパスを配列で返すメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <param name="filter">
		///		フィルタを指定します。
		///		例：*.bmp
		///	</param>
		///
		/// <return>
		///		ディレクトリ配下のサブディレクトリのパスの配列を返します。
		///		※エラー時は null を返します。
		/// </return>
		///
		public static string[] GetSubDirectories(string directory, string filter = null)
		{
			string[] directories = null;

			try
			{
				// Only null selects the overload without a pattern; an empty string is passed
				// through as the pattern.
				if (CgInstanceUtil.IsNull(filter))
				{
					directories = System.IO.Directory.GetDirectories(directory);
				}
				else
				{
					directories = System.IO.Directory.GetDirectories(directory, filter);
				}
			}
			catch (Exception)
			{ 
				directories = null;
			}
			return directories;
		}

		///
		///「指定したパス」の「直下のサブディレクトリ情報」を取得する。
		///
		public static DirectoryInfo[] GetSubDirectoryInfos(string directory)
		{
			DirectoryInfo di = null;
			DirectoryInfo[] diArray = null;

			try
			{
				// Only direct children are listed; nested subfolders are not included.
				di = new DirectoryInfo(directory);
				diArray = di.GetDirectories();
			}
			catch (Exception)
			{
				di = null;
				diArray = null;
			}
			return diArray;
		}

		///
		///		ディレクトリ配下のファイルのパスを配列で返すメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <param name="filter">
		///		フィルタを指定します。
		///		例：*.bmp
		///	</param>
		///
		/// <return>
		///		ディレクトリ配下のファイルパスの配列を返します。
		///		※エラー時は null を返します。
		/// </return>
		///
		public static string[] GetFiles(string directory, string filter = null)
		{
			string[] directories = null;

			try
			{
				// Only null selects the overload without a pattern; an empty string is passed
				// through as the pattern.
				if (CgInstanceUtil.IsNull(filter))
				{
					directories = System.IO.Directory.GetFiles(directory);
				}
				else
				{
					directories = System.IO.Directory.GetFiles(directory, filter);
				}
			}
			catch (Exception)
			{
				directories = null;
			}
			return directories;
		}

		///
		/// <summary>
		///		ディレクトリ配下のファイル情報を配列で返すメソッドです。
		/// </summary>
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		/// 
		/// <param name="pattern">
		///		フィルタを指定します。
		///		例：*.bmp
		///	</param>
		/// 
		/// <return>
		///		ディレクトリ配下のファイル情報の配列を返します。
		///		エラー時は null を返します。
		/// </return>
		/// 
		public static FileInfo[] GetFileInfos(string directory, string pattern)
		{
			DirectoryInfo di = null;
			FileInfo[] fiArray = null;

			try
			{
				di = new DirectoryInfo(directory);
				// A null pattern throws inside the try, so the method returns null instead of
				// failing.
				fiArray = di.GetFiles(pattern);
			}
			catch (Exception)
			{
				fiArray = null;
			}
			finally
			{
				di = null;
			}
			return fiArray;
		}

		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <param name="pattern">
		///		フィルタを指定します。
		///		例：*.bmp
		///	</param>
		/// 
		/// <param name="handler">
		///		ユーザー側によるファイルフィルタリングのハンドラを指定します。
		///		true を返した場合のみ、ファイル情報がリストに格納される。
		/// </param>
		///
		/// <return>
		///		ファイル情報の配列を返します。
		///		エラー時は、それまでに格納されたファイル情報の配列を返します。
		/// </return>
		/// 
		public static FileInfo[] GetFileInfos(string directory, string pattern, FileValidationHandler handler)
		{
			FileInfo[] result = null;

			ArrayList dest = new ArrayList();

			try
			{
				// A null result (error) leaves the list empty, so the caller gets an empty array,
				// never null.
				result = GetFileInfos(directory, pattern);
				if (!CgInstanceUtil.IsNull(result))
				{
					foreach (FileInfo info in result)
					{
						// If the handler throws, the loop stops and the files accepted so far are
						// returned.
						if (handler(info) == true)
						{
							dest.Add(info);
						}
					}
				}
			}
			catch (Exception) { }
			finally
			{
				result = null;
			}

			FileInfo[] fiArray = new FileInfo[dest.Count];
			dest.CopyTo(fiArray);
			return fiArray;
		}

		///
		///		指定されたパスから、ディレクトリ名を取得するメソッドです。
		///
		///
		/// <param name="directory">
		///		ディレクトリパスを指定します。
		/// </param>
		///
		/// <return>
		///		ディレクトリ名を返します。
		///		ディレクトリ名でなく、ファイル名を指定した場合は、
		///		ファイル名を返します。
		/// </return>
		///
		public static string GetDirectoryName(string directory)
		{
			var result = (string)null;

			try
			{
				DirectoryInfo info = new DirectoryInfo(directory);
				// Name is the last path segment, so "C:\a\b.txt" gives "b.txt" and "C:\a\" gives
				// "a".
				result = info.Name;
			}
			catch (Exception)
			{
				result = (string)null;
			}

			return result;
		}

        ///
        ///		指定されたパスから、ドライブ(ディレクトリルート)名を取得するメソッドです。
        ///
        ///
        /// <param name="path">
        ///		パスを指定します。
        /// </param>
        ///
        /// <return>
        ///		ドライブ(ディレクトリルート)名を返します。
        ///		取得できなかったばあいは、nullを返します。
        /// </return>
        ///
        public static string GetDriveName(string path)
        {
            var result = (string)null;

            try
            {
                // For "C:\a\b" this gives "C:\"; a relative path resolves against the current
                // directory.
                result = Directory.GetDirectoryRoot(path);
            }
            catch (Exception)
            {
                result = (string)null;
            }

            return result;
        }

		///
		///		現在のコンピュータ上の論理ドライブの名前を配列で返します。
		///
		///
		/// <return>
		///		ドライブ名の配列
		///		C:\\ のような書式で設定されています。
		/// </return>
		///
		public static string[] GetLogicalDrives()
		{
			string[] logicalDrives = null;

			try
			{
				logicalDrives = System.IO.Directory.GetLogicalDrives();
			}
			catch (Exception)
			{
				logicalDrives = null;
			}
			return logicalDrives;
		}

		///
		///		指定されたパスから指定されたファイル名を検索し、リストで返却するメソッドです。
		///		
		///
		/// <param name="path">
		///		検索対象のパスを指定します。
		/// </param>
		///
		/// <param name="search">
		///		（検索条件として利用する場合は）検索する文字列を
		///		サブフォルダ指定なしのファイルパス（拡張子は任意）で指定します。
		/// </param>
		///
		/// <return>
		///		パスで指定されたフォルダに存在するファイルを配下ファイルパスで格納し返します。
		///		エラー時は null を返します。
		/// </return>
		///
		public static string[] SearchFilePathList(string path, string search)
		{
			// ファイルリストの獲得.
			StringCollection list = new StringCollection();;

			try
			{
				// 指定されたディレクトリ直下のファイルパスを取得.
				string[] itmes = Directory.GetFiles(path, search);	// ※拡張子は任意.

				// 取得したファイルパスをリストに格納.
				foreach (string item in itmes)
				{
					list.Add(item);
				}

				// サブディレクトリのファイルパスを取得.
				foreach (string dir in GetSubDirectories(path))
				{
					// サブディレクトリのファイルパスを取得.
					string[] paths = SearchFilePathList(dir, search);	// ※再帰呼出し.

					// 取得したファイルパスをリストに格納.
					if (!CgInstanceUtil.IsNull(paths))
					{
						list.AddRange(paths);
					}
				}

				var fileList = new string[list.Count];
				list.CopyTo(fileList, 0);
				return fileList;
			}
			catch
			{
				return null;
			}
		}

		///
		///		指定されたパスから葉ノード（ファイルやサブディレクトリなどを含まないパス）を
		///		取得する。
		///		
		///
		/// <param name="path">
		///		検索対象のパスを指定します。
		/// </param>
		///
		/// <return>
		///		パスで指定されたフォルダに存在する葉ノードのパスを配下ファイルパスで格納し返します。
		///		エラー時は null を返します。
		/// </return>
		///
		public static string[] GetReafEntries(string path)
		{
			StringCollection result = new StringCollection();

			try
			{
				// 直下のサブディレクトリおよびファイルを取得し、葉ノードを取得.
				foreach (var entry in GetEntries(path))
				{
					// An entry is a leaf when HasEntries is false, which covers every file and
					// every empty folder.
					if (!HasEntries(entry))
					{
						// 葉ノードであるため戻り値に追加.
						result.Add(entry);
					}
				}

				// 直下のサブディレクトリのエントリを取得し、葉ノードを取得.
				foreach (var dir in GetSubDirectories(path))
				{
					var entries = GetReafEntries(dir);	// ※再帰呼出し.
					if (!CgInstanceUtil.IsNull(entries))
					{
						foreach (var entry in entries)
						{
							if (!HasEntries(entry))
							{
								// 葉ノードであるため戻り値に追加.
								result.Add(entry);
							}
						}
					}
				}

				var leaf = new string[result.Count];
				result.CopyTo(leaf, 0);
				return leaf;
			}
			catch
			{
				return null;
			}
		}
	}
}
