/*
 * Turns key/value collections into CRLF-separated text: "key = value" lines, and T-SQL DECLARE and
 * SET statements for stored-procedure parameters built from .NET values. The SQL type and literal
 * form are chosen by comparing each value's runtime type name against a fixed set of types. The
 * remaining overloads empty typed lists in place after a CgInstanceUtil.IsAlived check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace Milavel.General.ComFramework.Utils {
	/// <summary>
	/// テキストユーティリティです。
	/// </summary>
	public static class CgCollectionUtil {

		#region "スタイル定義"
		#endregion

		#region "スタイル・カテゴリ定義"
		#endregion

		#region "スタイル・変数定義"
		#endregion

		#region "メッセージ定義"
		#endregion

		#region "ローカル定数"
		#endregion

		/// <summary>
		/// Key と Value の文字列を一緒にして返します。
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public static string ToKeyValueStrings(Hashtable target) {
			string result = "";

			// Hashtable enumeration order is not defined, so the lines can come out in a different
			// order from insertion.
			foreach (DictionaryEntry item in target) {
				if (!CgStringUtil.IsNE(result)) result += "\r\n";

				// A null value prints as an empty string, so key "a" with null gives "a = ".
				result += string.Format("{0} = {1}", item.Key, item.Value);
			}

			return result;
		}

		/// <summary>
		/// SPのパラメータを DECLARE するために キー文字列の一部を返します。
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public static string ToDeclareParameterKey(List<KeyValuePair<string, object>> target) {
			string result = "";

			foreach (var item in target) {
				// Types outside the checks below, such as bool or long, keep this NVARCHAR(1000)
				// default.
				var tmpName = "AS NVARCHAR(1000)";

				try {
					// A null value makes GetType throw, and the catch then writes NULL as the type
					// text, giving for example "DECLARE @p NULL".
					var type = item.Value.GetType();
					// Comparing FullName matches exact types only, so a boxed int gets INT but a
					// long or short does not.
					if (type.FullName == typeof(string).FullName) tmpName = "AS NVARCHAR(1000)";
					if (type.FullName == typeof(int).FullName) tmpName = "AS INT";
					if (type.FullName == typeof(DateTime).FullName) tmpName = "AS DATETIME";
					if (type.FullName == typeof(Double).FullName) tmpName = "AS FLOAT";
					if (type.FullName == typeof(decimal).FullName) {
						// Precision and scale come from the value itself: 12.50m has digits 1250
						// and scale 2, which yields "AS DECIMAL(4, 2)".
						var value = new SqlDecimal((decimal)item.Value);
						tmpName = string.Format("AS DECIMAL({0}, {1})", value.Precision, value.Scale);
					}
					if (type.FullName == typeof(float).FullName) tmpName = "AS REAL";
				} catch {
					tmpName = "NULL";
				}

				if (!CgStringUtil.IsNE(result)) result += "\r\n";
				// Keys are written as given, so any parameter prefix must already be part of the
				// key.
				result += string.Format("DECLARE {0} {1}", item.Key, tmpName);
			}

			return result;
		}

		/// <summary>
		/// SPのパラメータを SET するために キー文字列の一部を返します。
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public static string ToKeyValueString(Hashtable target) {
			string result = "";

			foreach (DictionaryEntry item in target) {
				// This overload has no try block, unlike the list overload, so a null value throws
				// out of the method.
				Type type = item.Value.GetType();

				string result1 = string.Format("{0}", item.Value);
				// Strings are quoted and any embedded single quote is doubled, so it's becomes
				// 'it''s'.
				if (type.FullName == typeof(string).FullName) result1 = string.Format("'{0}'", item.Value.ToString().Replace("'", "''"));
				if (type.FullName == typeof(int).FullName) result1 = string.Format("{0}", item.Value);
				// DateTime is quoted in its default ToString form under the current culture.
				if (type.FullName == typeof(DateTime).FullName) result1 = string.Format("'{0}'", item.Value);
				if (type.FullName == typeof(double).FullName) result1 = string.Format("{0}", item.Value);
				if (type.FullName == typeof(decimal).FullName) result1 = string.Format("{0}", item.Value);
				if (type.FullName == typeof(float).FullName) result1 = string.Format("{0}", item.Value);

				if (!CgStringUtil.IsNE(result)) result += "\r\n";

				result += string.Format("SET {0} = {1}", item.Key, result1);
			}

			return result;
		}

		/// <summary>
		/// SPのパラメータを SET するために キー 文字列の一部を返します。
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public static string ToKeyValueString(List<KeyValuePair<string, object>> target) {
			string result = "";

			foreach (var item in target) {
				// Types not listed below, such as bool, keep this unquoted default text.
				string result1 = string.Format("{0}", item.Value);
				try {
					var type = item.Value.GetType();
					if (type.FullName == typeof(string).FullName) result1 = string.Format("'{0}'", item.Value.ToString().Replace("'", "''"));
					if (type.FullName == typeof(int).FullName) result1 = string.Format("{0}", item.Value);
					if (type.FullName == typeof(DateTime).FullName) result1 = string.Format("'{0}'", item.Value);
					if (type.FullName == typeof(Double).FullName) result1 = string.Format("{0}", item.Value);
					if (type.FullName == typeof(decimal).FullName) result1 = string.Format("{0}", item.Value);
					if (type.FullName == typeof(float).FullName) result1 = string.Format("{0}", item.Value);
				} catch {
					// 変換不能の場合は ""が入る
				}

				if (!CgStringUtil.IsNE(result)) result += "\r\n";

				result += string.Format("SET {0} = {1}", item.Key, result1);
			}

			return result;
		}

		#region "インスタンスの破棄"

		/// <summary>
		/// List<string>を破棄する関数
		/// </summary>
		/// <param name="source"></param>
		public static void DisposeGenericList(List<string> source) {
			//破棄処理
			if (CgInstanceUtil.IsAlived(source)) {
				// Clear empties the caller's list, and that is the only change the caller sees.
				source.Clear();
				// Setting the parameter to null affects only this local reference, so the caller's
				// variable still points at the emptied list.
				source = null;
			}
		}

		/// <summary>
		/// List<bool>を破棄する関数
		/// </summary>
		/// <param name="source"></param>
		public static void DisposeGenericList(List<bool> source) {
			//破棄処理
			if (CgInstanceUtil.IsAlived(source)) {
				source.Clear();
				source = null;
			}
		}

		/// <summary>
		/// List<byte>を破棄する関数
		/// </summary>
		/// <param name="source"></param>
		public static void DisposeGenericList(List<byte> source) {
			//破棄処理
			if (CgInstanceUtil.IsAlived(source)) {
				source.Clear();
				source = null;
			}
		}

		/// <summary>
		/// Works like the other overloads: a list that passes IsAlived is cleared in place.
		/// </summary>
		public static void DisposeGenericList(List<int> source) {
			//破棄処理
			if (CgInstanceUtil.IsAlived(source)) {
				source.Clear();
				source = null;
			}
		}

		/// <summary>
		/// List<double>を破棄する関数
		/// </summary>
		/// <param name="source"></param>
		public static void DisposeGenericList(List<double> source) {
			//破棄処理
			if (CgInstanceUtil.IsAlived(source)) {
				source.Clear();
				source = null;
			}
		}

		/// <summary>
		/// List<decimal>を破棄する関数
		/// </summary>
		/// <param name="source"></param>
		public static void DisposeGenericList(List<decimal> source) {
			//破棄処理
			if (CgInstanceUtil.IsAlived(source)) {
				// As in every overload, only the contents are removed, and the list object stays
				// usable by the caller.
				source.Clear();
				source = null;
			}
		}

		#endregion
	}
}
