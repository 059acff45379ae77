/*
 * Computes a mod-10 check digit by weighting the rightmost digit and every second one to its left
 * by three, and returns both the digit and the number with it appended.
 */
namespace Milavel.General.ComFramework.Utils {
	public class CgCheckDigitUtil {

		/// <summary>
		/// チェックデジットを計算して文字列を返す
		/// </summary>
		/// <param name="value"></param>
		/// <param name="ansCheckDigit"></param>
		/// <param name="ansCheckDigitAdd"></param>
		/// <returns></returns>
		public bool CalcCheckDigit(ulong value, ref ulong ansCheckDigit, ref ulong ansCheckDigitAdd) {

			// 計算結果
			ulong chkSum1 = 0L;
			ulong chkSum2 = 0L;

			// 返却値
			bool result = false;

			//与えられた値を文字配列にする
			string strValue = value.ToString();

			//偶数の桁数の場合と奇数の場合で場合分けする
			//比較結果に基づいて与えられた資材番号からチェックデジットを計算する

			//偶数の桁数の場合
			if (strValue.Length % 2 == 0) {
				for (int i = strValue.Length - 1; i >= 1;) {  
					chkSum1 = chkSum1 + ulong.Parse(strValue[i].ToString());  
					chkSum2 = chkSum2 + ulong.Parse(strValue[i - 1].ToString());  
					i = i - 2;
				}
			}  //奇数の桁数の場合
			else {
				// Example: 123 gives chkSum1 = 3 + 1 = 4 and chkSum2 = 2, so 10 - 14 % 10 = 6 and
				// a combined 1236.
				for (int i = strValue.Length - 1; i >= 0;) {
					if (i == 0) {
						chkSum1 = chkSum1 + ulong.Parse(strValue[i].ToString());  
					} else {
						chkSum1 = chkSum1 + ulong.Parse(strValue[i].ToString());
						chkSum2 = chkSum2 + ulong.Parse(strValue[i - 1].ToString());
					}
					i = i - 2;
				}
			}

			// チェックデジットの計算
			ansCheckDigit = (10 - ((chkSum1 * 3 + chkSum2) % 10));

			// チェックデジット計算時の fix処理
			if (ansCheckDigit == 10)
				ansCheckDigit = 0;

			// 値の結合
			ansCheckDigitAdd = ulong.Parse(strValue + ansCheckDigit);

			// 返却値
			result = true;

			// Always true; a combined value above ulong.MaxValue, as from any 20-digit input,
			// makes ulong.Parse throw before this point.
			return result;
		}

	}
}
