using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Milavel.General.ComFramework.Utils;
using Milavel.General.ComFramework.Files.Texts;

namespace Milavel.General.ComFramework.Files
{
	///
	/// <summary>
	/// ファイルに関する機能を提供するユーティリティクラスです。
	///
	///	このクラスには、次のメソッドが存在する。
	///		・ Create		… ファイルを生成
	///		・ Delete		　… ファイルを削除
	///		・ Copy sorce destination isOverwrite	… 指定したファイルを別のファイルにコピーし、
	///											　　　上書きするかしないか指定する。
	///											　　　コピー先に同じファイル名がある場合には、
	///											　　　isOverwirte が trueなら上書き、
	///											　　　falseなら上書きせず falseを返します。
	///		・ Move			… ファイルの移動を行います。
	///		・ IsExists		… ファイルの存在を確認
	///
	///		・ GetSize		… ファイルのサイズ（バイト）を取得
	///		・ GetSizeByKB	… ファイルのサイズ（キロバイト）を取得
	///
	///		・ GetCreationTime		… 作成日時を取得
	///		・ GetLastAccessTime	… 最終アクセス日時を取得
	///		・ GetLastWriteTime		… 最終更新日時を取得
	///
	///		・ JoinPath				　… パス結合
	///		・ GetDirectory			　… パス（ディレクトリ情報）を取得
	///		・ GetBaseName			　… パス（拡張子なしファイル名）を取得
	///		・ GetFileName			　… パス（拡張子ありファイル名）を取得
	///		・ GetExtension			　… パス（拡張子）を取得
	///
	///		・ ToAbsolutePath		　… 絶対パスを取得
	///		・ ToRelativePath		　… 相対パスを取得
	///
	///		・ IsPathEquals			　… 2つのパスが一致するか比較
	///		・ IsValidPath			　… パスが不正でないか判定
	///		・ IsValidName			　… ファイル名が不正でないか判定
	///			（一応 IsValidPathでも可能だが。）
	///		・ SplitPath			　… パスを分割してリストで取得する。
	///
	///		・ ReadText				　… テキストの読み込み
	///		・ WriteText			　… テキストの書き込み
	///			既にファイルがある場合には、isAppend が trueなら追記、
	///											  falseなら上書き
	///		
	///		・ GetOldestFileInfoByCreationTime	　… 作成日時が一番古いファイル情報を取得します。
	/// </summary>
	///
	/// <remarks>
	///
	///	このクラスは静的なクラスです。
	///
	///		使用方法：
	///			・ System.IO.File / System.IO.Path クラスから、機能を抜粋して利用しています。
	///			・ 機能集のユーティリティにしか過ぎないので、静的なクラスにしています。
	///
	///		注意：
	///			・ 組み込みクラスが同様の機能を持っている際は、それを使用してください。
	///
	///				静的な機能集クラスはオーバーヘッドが大きく、処理効率がよくない。
	///
	/// </remarks>
	///
	public static class CgFileUtil
	{
		// １ファイル名として使用できない文字
		public static char[] InvalidPathChars = new char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };

		///
		///		ファイル名として使用できない文字の一覧を返すプロパティです。
		///		
		///
		/// <return>
		///		ファイル名として使用できない文字を空白区切りで並べた文字列です。
		/// </return>
		///
		public static string InvalidPathString
		{
			get
			{
				return "\\ / : * ? \" < > |";
			}
		}

		///
		///		ファイルを生成するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイルが生成された場合は true を、
		///		そうでない場合は false を返します。
		/// </return>
		///
		public static bool Create(string path)
		{
			var result = true;
			try
			{
				// File.Create truncates an existing file to zero bytes; the stream is disposed at
				// once so the file is not left locked.
				System.IO.File.Create(path).Dispose();
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		ファイルを削除するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイルが削除された場合は true を、
		///		そうでない場合は false を返します。
		/// </return>
		///
		public static bool Delete(string path)
		{
			var result = true;
			try
			{
				// File.Delete does not throw when the file is missing, so a missing file still
				// returns true.
				System.IO.File.Delete(path);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}


		///
		///		指定したファイルを別のファイルにコピーし、
		///		同じ名前のファイルがあるときに上書きするかどうかを指定します。
		///
		///
		/// <param name="source">
		///		コピーしたいソースファイルのパス
		///	</param>
		///
		/// <param name="destination">
		///		コピー先のパス
		///	</param>
		///
		/// <param name="isOverwrite">
		///		上書きするかどうかを指定します。
		///		すでにコピー先にファイルがある場合で、isOverwrite が falseの場合、
		///		上書きせず、処理を終了し、falseを返します。
		///		isOverwrite が trueの場合、上書きします。
		///	</param>
		///
		/// <return>
		///		ファイルコピーが成功したかどうか返します。
		/// </return>
		///
		public static bool Copy(string source, string destination, bool isOverwrite)
		{
			var result = true;
			try
			{
				// With isOverwrite false, an existing destination throws and comes back as false.
				System.IO.File.Copy(source, destination, isOverwrite);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		ファイルの移動を行います。
		///
		///
		/// <param name="source">
		///		移動させたいソースファイルのパス
		///	</param>
		///
		/// <param name="destination">
		///		移動先のパス
		///	</param>
		///
		/// <return>
		///		ファイル移動が成功したかどうか返します。
		///		（元のファイルは なくなることに注意してください。）
		/// </return>
		///
		public static bool Move(string source, string destination)
		{
			var result = true;
			try
			{
				// Fails, returning false, if the destination already exists.
				System.IO.File.Move(source, destination);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		ファイルの存在確認をするメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイルが存在する場合 true を、そうでない場合は false を返します。
		/// </return>
		///
		public static bool IsExists(string path)
		{
			var result = false;
			try
			{
				result = System.IO.File.Exists(path);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		ファイルサイズ（byte）を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイルサイズ（byte）を返します。
		///		失敗したら long.MinValue を返します。
		/// </return>
		///
		public static Int64 GetSize(string path)
		{
			var result = long.MinValue;
			try
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
				// long.MinValue marks failure; a missing file throws on Length and takes this
				// path.
				result = fileInfo.Length;
			}
			catch (Exception)
			{
				result = long.MinValue;
			}
			return result;
		}

		///
		///		ファイルサイズ（キロバイト）を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイルサイズ（キロバイト）を返します。
		/// </return>
		///
		public static double GetSizeByKB(string path)
		{
			var result = (double)GetSize(path);
			// Only positive sizes are divided, so failure stays long.MinValue as a double and 0
			// stays 0; 2048 bytes gives 2.0.
			if (result > 0) result = result / 1024D;
			return result;
		}

		///
		///		ファイルの作成日時を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		作成日時を返します。
		/// </return>
		///
		public static DateTime GetCreationTime(string path)
		{
			// DateTime.MinValue marks failure. A missing file does not throw, so the framework's
			// placeholder date comes back instead.
			var result = DateTime.MinValue;

			try
			{
				result = System.IO.File.GetCreationTime(path);
			}
			catch (Exception)
			{
				result = DateTime.MinValue;
			}

			return result;

		}

		///
		///		ファイルの最終アクセス日時を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		最終アクセス日時を返します。
		/// </return>
		///
		public static DateTime GetLastAccessTime(string path)
		{
			var result = DateTime.MinValue;

			try
			{
				result = System.IO.File.GetLastAccessTime(path);
			}
			catch (Exception)
			{
				result = DateTime.MinValue;
			}

			return result;
		}

		///
		///		ファイルの最終更新日時を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		ファイルパスを指定します。
		/// </param>
		///
		/// <return>
		///		最終更新日時を返します。
		/// </return>
		///
		public static DateTime GetLastWriteTime(string path)
		{
			var result = DateTime.MinValue;

			try
			{
				result = System.IO.File.GetLastWriteTime(path);
			}
			catch (Exception)
			{
				result = DateTime.MinValue;
			}

			return result;
		}

		///
		///		ファイル名とディレクトリを指定して、対象のファイルのパスを取得するメソッドです。
		///
		///
		/// <param name="path1">
		///		フォルダパスを指定します。
		///	</param>
		///
		/// <param name="path2">
		///		ファイル名を指定します。
		/// </param>
		///
		/// <return>
		///		対象ファイルのパスを返します。
		/// </return>
		///
		public static string JoinPath(string path1, string path2)
		{
			var result = "";

			try
			{
				// If path2 is rooted, Combine returns path2 alone and ignores path1.
				result = Path.Combine(path1, path2);
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}

		///
		///		ファイルパスからディレクトリ情報を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		パスを指定します。
		/// </param>
		///
		/// <return>
		///		ディレクトリ情報を返します。
		/// </return>
		///
		public static string GetDirectory(string path)
		{
			var result = "";

			try
			{
				// Returns null for a root such as "C:\"; on error the catch also returns null.
				result = Path.GetDirectoryName(path);
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}

		///
		///		ファイルパスからファイル名（拡張子なし）を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		パスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイル名を返します。
		/// </return>
		///
		public static string GetBaseName(string path)
		{
			var result = "";

			try
			{
				result = Path.GetFileNameWithoutExtension(path);
			}
			catch (Exception) { result = null; }

			return result;
		}

		///
		///		ファイルパスからファイル名を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		パスを指定します。
		/// </param>
		///
		/// <return>
		///		ファイル名を返します。
		/// </return>
		///
		public static string GetFileName(string path)
		{
			var result = "";

			try
			{
				result = Path.GetFileName(path);
			}
			catch (Exception) { result = null; }

			return result;
		}

		///
		///		ファイルパスから拡張子を取得するメソッドです。
		///
		///
		/// <param name="path">
		///		パスを指定します。
		/// </param>
		///
		/// <return>
		///		拡張子を返します。
		/// </return>
		///
		public static string GetExtension(string path)
		{
			var result = "";

			try
			{
				// A path with no extension gives "", and so does an error, so the two cannot be
				// told apart.
				result = Path.GetExtension(path);
			}
			catch (Exception) { return ""; }

			return result;
		}

		///
		///		bashDirectoryをbaseとして、
		///		pathの絶対パスを返します。
		///
		///
		///	<param name="baseDirectory">
		///		基準となるディレクトリパスを指定します。
		///	</param>
		///
		///	<param name="path">
		///		絶対パスに変換するパスを指定します。
		///	</param>
		///
		///	<returns>
		///		絶対パスです。
		///	</returns>
		///
		public static string ToAbsolutePath(string baseDirectory, string path)
		{
			var result = (string)null;

			try
			{
				// Uri treats the last segment of a base without a trailing "\" as a file and drops
				// it when resolving, e.g. base "C:\a" and "b.txt" would give "C:\b.txt".
				var isDirectory = baseDirectory.EndsWith("\\");
				if (!isDirectory)
				{
					//パスの終了文字が "\\" でない場合はファイル名と解釈されるので、"\\" を付加する。
					baseDirectory += "\\";
				}

				Uri uri1 = new Uri(baseDirectory);
				// A rooted path ignores the base; ".." segments are resolved, so "C:\a\" with
				// "..\b" gives "C:\b".
				Uri uri2 = new Uri(uri1, path);

				result = uri2.LocalPath;
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}


		///
		///		bashDirectoryをbaseとして、
		///		pathの相対パスを返します。
		///
		///
		///	<param name="baseDirectory">
		///		基準となるディレクトリパスを指定します。
		///	</param>
		///
		///	<param name="path">
		///		相対パスに変換するパスを指定します。
		///	</param>
		///
		///	<returns>
		///		相対パスです。
		///	</returns>
		///
		public static string ToRelativePath(string baseDirectory, string path)
		{
			var result = (string)null;

			try
			{
				var isDirectory = baseDirectory.EndsWith("\\");
				if(!isDirectory)
				{
					//パスの終了文字が "\\" でない場合はファイル名と解釈されるので、"\\" を付加する。
					baseDirectory += "\\";
				}

				Uri uri1 = new Uri(baseDirectory);
				Uri uri2 = new Uri(path);

				Uri uri3 = uri1.MakeRelativeUri(uri2);
				// MakeRelativeUri percent-escapes characters such as spaces, so the result is
				// decoded back into a plain file path.
				result = Uri.UnescapeDataString(uri3.ToString());
				result = result.Replace('/', '\\');

				// If the two paths share no root (e.g. different drives), the result stays an
				// absolute file URI and its local path is returned.
				if (uri3.IsAbsoluteUri)
				{
					result = uri3.LocalPath;
				}
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}


		///
		///		２つのローカルパスが等しいかを判定します。
		///
		///
		/// <param name="path1">
		///		最初のパスを指定します。
		///	</param>
		///
		/// <param name="path2">
		///		もう一方のパスを指定します。
		/// </param>
		///
		/// <return>
		///		等しい場合は true、
		///		そうでない場合は false を返します。
		/// </return>
		///
		public static bool IsPathEquals(string path1, string path2)
		{
			// The third argument asks for a plain text comparison that ignores case; the paths are
			// not normalized, so "C:\a" and "C:\a\" count as different.
			return CgStringUtil.IsEquals(path1, path2, true);
		}

		///
		///		指定したパスが不正でないかを確認するメソッドです。
		///
		///
		/// <param name="path">
		///		パスを指定します。
		/// </param>
		///
		/// <return>
		///		不正でない場合 true、
		///		不正の場合は false を返します。
		/// </return>
		///
		public static bool IsValidPath(string path)
		{
			var result = true;
			try
			{
				// Only checks that the path can be resolved; it does not check that the path
				// exists.
				Path.GetFullPath(path);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		///
		///		指定したファイル名が不正でないかを確認するメソッドです。
		///
		public static bool IsValidName(string name)
		{
			// A null or empty name is never valid.
			if (CgStringUtil.IsNE(name))
			{
				return false;
			}

			foreach(var c in InvalidPathChars)
			{
				var pos = name.IndexOf(c);
				if(pos >= 0)
				{
					return false;
				}
			}

			return true;
		}

		
		///
		///		指定したパスを分割したリストを返却します。
		///
		/// <proram name="path">ファイルパスを指定します。</proram>
		///
		/// <return>分割したパスのリストを返却します。</return>
		///
		public static List<string> SplitPath(string path)
		{
			var pathList = new List<string>();

			try
			{
				// Leading, trailing or doubled separators give empty items, e.g. "C:\a\" gives
				// "C:", "a", "".
				string[] splitPath = path.Split(new char[] { '\\' });

				if (!CgInstanceUtil.IsNull(splitPath))
				{
					foreach(string item in splitPath)
					{
						pathList.Add(item);
					}
				}
			}
			catch (Exception) { }

			return pathList;
		}

		///
		///		指定したパスのファイルを読み込み、その中身を返却します。
		///
		/// <proram name="path">ファイルパスを指定します。</proram>
		///
		/// <proram name="encode">エンコードを指定します。</proram>
		///
		/// <return>ファイルの内容です。</return>
		///
		public static string ReadText(string path, Encoding encode)
		{
			var text = (string)null;

			// The reader is disposed even when Open fails; any read error returns null.
			using (IgTextReader reader = new CgTextReader(path, encode))
			{
				try
				{
					reader.Open();
					text = reader.ReadAll();
				}
				catch (Exception) { text = null; }
			}

			return text;
		}

		///
		///		指定したパスのファイルに書き込みます。
		///
		/// <proram name="text">書き込む文字列を指定します。</proram>
		///
		/// <proram name="path">ファイルパスを指定します。</proram>
		///
		/// <proram name="encode">エンコードを指定します。</proram>
		///
		/// <return>書き込みに成功した場合は true を返します。</return>
		///
		public static bool WriteText(string text, string path, Encoding encode, bool isAppend)
		{
			var isSucceed = true;

			// The writer is disposed on every path, which closes the file and writes out buffered
			// text.
			using (IgTextWriter writer = new CgTextWriter(path, encode))
			{
				try
				{
					writer.Open(isAppend);
					writer.WriteAll(text);
				}
				catch (Exception) { isSucceed = false; }
			}

			return isSucceed;
		}

		///
		///		指定した配列の中から、作成日時が一番古いファイル情報を返却します。
		///
		/// <proram name="fileInfos">ファイル情報の配列を指定します。</proram>
		///
		/// <return>作成日時が一番古いファイル情報を返します。</return>
		///
		public static FileInfo GetOldestFileInfoByCreationTime(FileInfo[] fileInfos)
		{
			// A null or empty array throws here; the caller must pass at least one element.
			FileInfo oldDrive = fileInfos[0];
			for (int cnt = 0; cnt < fileInfos.Length; cnt++)
			{
				// Strict ">" keeps the first of several files with equal creation times.
				if (oldDrive.CreationTime > fileInfos[cnt].CreationTime)
				{
					oldDrive = fileInfos[cnt];
				}
			}
			return oldDrive;
		}

	}
}
