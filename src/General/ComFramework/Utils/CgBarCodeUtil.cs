/*
 * Checks whether a string uses only characters from the CODE-39 set (letters, digits and seven
 * symbols) and rejects it at the first character outside that set.
 */
namespace Milavel.General.ComFramework.Utils {
	/// <summary>
	/// バーコード処理用のユティリティです。
	/// </summary>
	public static class CgBarCodeUtil {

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
		/// 比較した文字列は CODE-39 かを判定します。
		/// </summary>
		/// <param name="target"></param>
		/// <returns>
		/// <para>true:CODE-39 possitive</para>
		/// <para>false:CODE-39 negative</para>
		/// </returns>
		public static bool IsCode39(string target) {

			// If CgStringUtil.IsNE is true for target, the answer is false without scanning.
			if (CgStringUtil.IsNE(target)) {
				return false;
			} else {
				// アルファベット大文字：A～Z
				// 数字：0～9
				// 特殊文字：ハイフン（-）、ドット（.）、スペース、ドル記号（$）、スラッシュ（/）、プラス（+）、パーセント（%）
				foreach(char c in target.ToCharArray()) {
					// Lowercase a to z pass too, so "ab-1" returns true.
					if (('A' <= c && c <= 'Z') ||
						('a' <= c && c <= 'z') ||
						('0' <= c && c <= '9') ||
						c == '-' ||
						c == '.' ||
						c == ' ' ||
						c == '$' ||
						c == '+' ||
						c == '/' ||
						c == '%') {
						;
					} else {
						return false;
					}
				}

				return true;
			}

			
		}
	}
}
