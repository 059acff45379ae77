/*
 * Formats a color as six lowercase hex digits for red, green and blue, leaving out alpha; an empty
 * color is treated as white, giving "ffffff".
 */
namespace Milavel.General.ComFramework.Utils {
	/// <summary>
	/// System.Drawing.Color 関係のユーティリティです。
	/// </summary>
	public static class CgColorUtil {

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
		/// Color 型の値を １６進数の文字列で返す
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		public static string ToString(System.Drawing.Color color) {
			var temp = color;
			if(temp.IsEmpty) temp = System.Drawing.Color.White;
			return string.Format("{0:x2}{1:x2}{2:x2}", temp.R, temp.G, temp.B);
		}
	}
}
