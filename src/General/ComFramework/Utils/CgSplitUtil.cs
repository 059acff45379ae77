/*
 * Splits a string on one character and keeps the pieces CgConvertUtil.ToInt turns into numbers,
 * with isContinue gating each step so that any rejection falls through to an empty list.
 */
using System;
using System.Collections.Generic;

namespace Milavel.General.ComFramework.Utils {
	/// <summary>
	/// 区切り文字列に関するユーティリティです。
	/// </summary>
	public static class CgSplitUtil {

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
		/// 指定した文字列で分割した文字列配列から
		/// 数値変換可能なものを数値配列に返します。
		/// 分割文字は１文字のみ受け付ける仕様です。
		/// </summary>
		/// <param name="target"></param>
		/// <param name="delimiter"></param>
		/// <returns></returns>
		public static List<int> ToIntList(string target, char delimiter) {
			var isContinue = true;
			List<int> result = null;

			// 入力チェック
			if (isContinue) {
				if (CgStringUtil.IsNE(target)) {
					isContinue = false;
				}
			}

			if (isContinue) {
				if (CgInstanceUtil.IsNull(delimiter)) {
					isContinue = false;
				}
			}

			// 処理の分岐
			string[] targetList = null;
			if (isContinue) {
				targetList = target.Split(delimiter);

				if (CgInstanceUtil.IsNull(targetList) || targetList?.Length == 0) {   // 区切り文字を指定しても区切る対象がない場合
					isContinue = false;
				}
			}

			List<int> tempList = null;
			if (isContinue) {
				tempList = new List<int>();

				// 作業用の配列文字列分繰り返す
				for (int i = 0, ie = targetList.Length; i < ie; i++) {
					var strTarget = targetList[i];

					// Pieces for which ToInt returns int.MinValue, the fallback passed in, are
					// skipped, so that value itself can never appear in the result.
					int outValue = CgConvertUtil.ToInt(strTarget, int.MinValue);
					if (!(outValue == int.MinValue)) {   // 数値変換不能の場合は int.MinValue
						//計算用リストに値を追加
						tempList.Add(outValue);
					}
				}
			}

			if (isContinue) {
				if (!(tempList.Count > 0)) {
					isContinue = false;
				}
			}

			// The caller always gets a list, never null: empty input, no pieces or no convertible
			// piece all yield a new empty one.
			if (isContinue) {
				result = tempList;
			} else {
				result = new List<int>();
			}

			return result;
		}
	}
}
