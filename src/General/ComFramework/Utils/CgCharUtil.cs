/*
 * Tests one character for the digits 0 to 9, and also lets backspace and carriage return through
 * so these control keys count as accepted.
 */
namespace Milavel.General.ComFramework.Utils {
    public static class CgCharUtil {

        #region "スタイル定義"
        #endregion

        #region "スタイル・カテゴリ定義"
        #endregion

        #region "スタイル・変数定義"
        /// <summary>
        /// Codes 8 and 13 are backspace and carriage return, the two non-digits IsDigit accepts.
        /// </summary>
        private const char _BACKSPACE_CODE = (char)8;
        private const char _RETURN_CODE = (char)13;
        #endregion

        #region "メッセージ定義"
        #endregion

        #region "ローカル定数"
        #endregion

        /// <summary>
        /// 文字が数字かを判定します。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsDigit(char target) {
            if('0' <= target && target <= '9' ||
               target == CgCharUtil._BACKSPACE_CODE ||
               target == CgCharUtil._RETURN_CODE) {
                return true;
            } else {
                return false;
            }

        }
    }



}
