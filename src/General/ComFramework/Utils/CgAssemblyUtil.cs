/*
 * Loads an assembly from a file path with Assembly.LoadFrom and turns any exception during the
 * load into a null return, so callers test for null instead of catching.
 */
using System;
using System.Reflection;

namespace Milavel.General.ComFramework.Utils {
	/// <summary>
	/// System.Reflection.Assembly関係のユーティリティです。
	/// </summary>
	public static class CgAssemblyUtil {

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

		public static Assembly Load(string path) {
			Assembly result = null;

			try {
				result = Assembly.LoadFrom(path);
			} catch (Exception) {
				return null;
			}

			return result;
		}
	}
}
