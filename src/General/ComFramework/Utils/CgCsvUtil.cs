/*
 * Parses CSV text into rows of fields and writes rows back as CSV text. The two parsers share one
 * scanner: it skips leading spaces and tabs, then reads either a quoted field up to its closing
 * quote, unescaping doubled quotes, or an unquoted field up to the next comma or line feed,
 * trimming trailing whitespace. GetCSVFieldFromAllLine splits rows at line feeds outside quotes,
 * while the single-line version stops at the first one. Writing escapes each field with
 * ConvertTextToCsv and ends every non-empty row with CRLF.
 */
using System.Collections.Generic;
using System.Text;
using Milavel.General.ComFramework.Files;


namespace Milavel.General.ComFramework.Utils
{
	/// <summary>
	/// CSVユーティリティクラス
	/// </summary>
	/// <remarks>
	/// 色々な仕様があり、実装方法としては、様々だったため、
	/// 一般的と言われている、仕様に合わせている。
	/// 下記、サイトをベースにしている。
	/// ・https://ja.wikipedia.org/wiki/Comma-Separated_Values
	/// </remarks>
	public static class CgCsvUtil
	{
		/// <summary>
		/// CSVファイルから区切り文字を参照します。
		/// </summary>
		/// <param name="path">格納先</param>
		/// <param name="encode">エンコード</param>
		/// <returns>取得結果</returns>
		public static List<List<string>> GetCSVFieldFromFile(string path, Encoding encode)
		{
			List<List<string>> result = null;

			// データを読み込む
			string readText = CgFileUtil.ReadText(path, encode);
			// A failed read stays null, unlike an empty file, which gives an empty list.
			if (CgInstanceUtil.IsNull(readText))
			{
				// 読み込み不可　：nullで返却
			}
			else
			{
				if (CgStringUtil.IsEmpty(readText))
				{
					// 空文字　　　：空のリストで返却
					result = new List<List<string>>();
				}
				else
				{
					// 正常処理　　：リストで返却
					result = GetCSVFieldFromAllLine(readText);
				}
			}

			return result;
		}

		/// <summary>
		/// CSV文字列「1行分」から区切り文字を参照します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <returns>取得結果</returns>
		public static List<string> GetCSVFieldFromLine(string target)
		{
			// CR and LF are stripped from both ends only. An empty line still yields one empty
			// field, and a,  yields "a" and "".
			target = target.Trim('\r', '\n');
			List<string> result = new List<string>();
			int targetLen = target.Length;
			int startIndex = 0;
			int fieldLen = 0;
			string field = "";

			while (true)
			{
				// スキップ空白
				while (startIndex < targetLen
				&& (target[startIndex] == ' ' || target[startIndex] == '\t'))
				{
					startIndex++;
				}

				// 先頭が"だったら文字列扱い
				if (startIndex < targetLen && target[startIndex] == '\"')
				{
					fieldLen = startIndex;
					while (true)
					{
						// 終わりの"を探す
						fieldLen = target.IndexOf('\"', ++fieldLen);
						if (fieldLen < 0)
						{
							// An opening quote with no closing quote makes the whole line
							// unparseable, so null is returned instead of a partial list.
							return null;
						}

						// 終わりの"の後が,
						if (fieldLen + 1 == targetLen || target[fieldLen + 1] != '\"')
						{
							break;
						}
						fieldLen++;
					}
					field = target.Substring(startIndex, fieldLen - startIndex + 1);
					field = field.Substring(1, field.Length - 2).Replace("\"\"", "\"");
					fieldLen++;
					// Characters between the closing quote and the next separator are skipped and
					// lost.
					while (fieldLen < targetLen
					&& (target[fieldLen] != ',' && target[fieldLen] != '\n'))
					{
						fieldLen++;
					}
				}
				else
				{
					fieldLen = startIndex;
					while (fieldLen < targetLen
					&& (target[fieldLen] != ',' && target[fieldLen] != '\n'))
					{
						fieldLen++;
					}
					field = target.Substring(startIndex, fieldLen - startIndex);
					// Trailing blanks are removed, including a CR left before an LF; leading
					// blanks were already skipped.
					field = field.TrimEnd();
				}
				result.Add(field);
				if (fieldLen >= targetLen || target[fieldLen] == '\n')
				{
					break;
				}
				startIndex = fieldLen + 1;
			}
			result.TrimExcess();

			return result;
		}

		/// <summary>
		/// CSV文字列「全行分」から区切り文字を参照します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <returns>取得結果</returns>
		public static List<List<string>> GetCSVFieldFromAllLine(string target)
		{
			target = target.Trim('\r', '\n');
			List<List<string>> result = new List<List<string>>();
			List<string> lineList = new List<string>();
			int targetLen = target.Length;
			int startIndex = 0;
			int fieldLen = 0;
			string field = "";

			while (true)
			{
				// スキップ空白
				while (startIndex < targetLen
				&& (target[startIndex] == ' ' || target[startIndex] == '\t'))
				{
					startIndex++;
				}

				// 先頭が"だったら文字列扱い
				if (startIndex < targetLen && target[startIndex] == '\"')
				{
					fieldLen = startIndex;
					while (true)
					{
						// 終わりの"を探す
						fieldLen = target.IndexOf('\"', ++fieldLen);
						if (fieldLen < 0)
						{
							return null;
						}

						// 終わりの"の後が,
						if (fieldLen + 1 == targetLen || target[fieldLen + 1] != '\"')
						{
							break;
						}
						fieldLen++;
					}
					field = target.Substring(startIndex, fieldLen - startIndex + 1);
					field = field.Substring(1, field.Length - 2).Replace("\"\"", "\"");
					fieldLen++;
					while (fieldLen < targetLen
					&& (target[fieldLen] != ',' && target[fieldLen] != '\n'))
					{
						fieldLen++;
					}
				}
				else
				{
					fieldLen = startIndex;
					while (fieldLen < targetLen
					&& (target[fieldLen] != ',' && target[fieldLen] != '\n'))
					{
						fieldLen++;
					}
					field = target.Substring(startIndex, fieldLen - startIndex);
					field = field.TrimEnd();
				}
				lineList.Add(field);
				// A line feed ends the row: a copy of the fields goes into the result and a fresh
				// list is started. A blank line therefore becomes a row with one empty field.
				if (fieldLen >= targetLen || target[fieldLen] == '\n')
				{
					lineList.TrimExcess();
					result.Add(new List<string>(lineList));
					lineList = new List<string>(lineList.Count);
					if (fieldLen >= targetLen)
					{
						break;
					}
				}
				startIndex = fieldLen + 1;
			}
			result.TrimExcess();

			return result;
		}


		/// <summary>
		/// 'なし(表示用)' <=> '" (CSV用)'
		/// </summary>
		/// <param name="text">表示用テキスト</param>
		/// <returns>CSV用テキスト</returns>
		public static string ConvertTextToCsv(string text)
		{
			string result = "";
			bool enquote = false;
			StringBuilder text2 = new StringBuilder();
			// Each quote is doubled, and if any was found the whole text is wrapped in quotes,
			// e.g. say "hi" becomes "say ""hi""".
			for (int i = 0; i < text.Length; i++)
			{
				string one = text.Substring(i, 1);
				text2.Append(one);
				if (one == "\"")
				{
					text2.Append("\"");
					enquote = true;
				}
			}
			if (enquote)
			{
				result = "\"" + text2.ToString() + "\"";
			}
			else
			{
				result = text2.ToString();
				// Without quotes, a comma, CR or LF still forces wrapping so the parser keeps the
				// field whole.
				if (result.IndexOf(",") != -1 || result.IndexOf("\n") != -1 || result.IndexOf("\r") != -1)
				{
					result = "\"" + result + "\"";
				}
			}

			return result;
		}

		/// <summary>
		/// CSVデータファイルに書込むデータを参照します。
		/// </summary>
		/// <param name="path">格納先</param>
		/// <param name="encode">エンコード</param>
		/// <param name="isAppend">追記</param>
		/// <returns>取得結果</returns>
		public static bool SetCSVFieldToFile(List<List<string>> csvLineList, string path, Encoding encode, bool isAppend)
		{
			string target = SetCSVFieldToAllLine(csvLineList);

			// A null list gives null text and false, and a failed write also gives false.
			if (false == CgInstanceUtil.IsNull(target))
			{
				if (false == CgFileUtil.WriteText(target, path, encode, isAppend))
				{
					return false;
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// CSVリストから、文字列へ変更します
		/// </summary>
		/// <param name="csvLineList">目的のインスタンス</param>
		private static string SetCSVFieldToAllLine(List<List<string>> csvLineList)
		{
			if (CgInstanceUtil.IsNull(csvLineList))
			{
				return null;
			}
			else
			{
				// 指定の情報を走査して文字列を作成
				StringBuilder sb = new StringBuilder();
				for (int ii = 0; ii < csvLineList.Count; ii++)
				{
					List<string> csvLine = csvLineList[ii];
					// A row with no fields appends nothing, not even CRLF, so it disappears when
					// read back.
					for (int jj = 0; jj < csvLine.Count; jj++)
					{
						string text = csvLine[jj];
						if (jj == (csvLine.Count - 1))
						{
							sb.Append(ConvertTextToCsv(text));
							sb.Append("\r\n");
						}
						else
						{
							sb.Append(ConvertTextToCsv(text));
							sb.Append(",");
						}
					}
				}
				return sb.ToString();
			}
		}
	}
}
