using System;
using System.Runtime.InteropServices;

namespace Milavel.Solution.Common.Framework.Util
{
	/// <summary>
	/// 日時ユーティリティ
	/// <para>機能の補完を行います。</para>
	/// </summary>
	public static class CcDateTimeUtil
	{
		//--------------------------------------------------------------
		// Nested Structures
		//--------------------------------------------------------------
		/// <summary>
		/// システム日時構造体
		/// <para>システムの日付、および時刻を指定するための構造体です。</para>
		/// </summary>
		/// <remarks>
		/// SetLocalTime API 用に使用しています。
		/// </remarks>
		private struct SystemTime
		{
			public ushort wYear;                    // 年
			public ushort wMonth;                   // 月
			public ushort wDayOfWeek;               // 曜日
			public ushort wDay;                     // 日
			public ushort wHour;                    // 時
			public ushort wMinute;                  // 分
			public ushort wSecond;                  // 秒
			public ushort wMilliseconds;            // ミリ秒
		}

		//--------------------------------------------------------------
		// Private Methods
		//--------------------------------------------------------------
		/// <summary>
		/// ローカル日時を設定します。
		/// </summary>
		/// <param name="sysTime">[in]日時情報が格納されている構造体</param>
		/// <returns>true:成功、false:失敗</returns>
		[DllImport("coredll.dll", EntryPoint = "SetLocalTime")]
		private static extern bool SetLocalTime(ref SystemTime sysTime);

		//--------------------------------------------------------------
		// Interface Methods
		//--------------------------------------------------------------
		/// <summary>
		/// ローカル日時を設定します。
		/// </summary>
		/// <param name="dt">日時情報</param>
		/// <returns>true:成功、false:失敗</returns>
		public static bool SetNowDateTime(DateTime dt)
		{
			bool ret = true;

			try
			{
				// パラメータの初期化
				SystemTime st = new SystemTime();
				// wDayOfWeek is left at 0.
				st.wYear = (ushort)dt.Year;
				st.wMonth = (ushort)dt.Month;
				st.wDay = (ushort)dt.Day;
				st.wHour = (ushort)dt.Hour;
				st.wMinute = (ushort)dt.Minute;
				st.wSecond = (ushort)dt.Second;
				// The DateTime components are already in range for ushort, so these casts cannot
				// overflow.
				st.wMilliseconds = (ushort)dt.Millisecond;

				// SetLocalTime 関数を実行
				ret = SetLocalTime(ref st);
			}
			catch
			{
				ret = false;
			}

			return ret;
		}
		/// <summary>
		/// 日時比較(＝)
		/// <para>第一引数と第二引数が同一確かどうか判定する。</para>
		/// </summary>
		/// <param name="value1">日時１</param>
		/// <param name="value2">日時２</param>
		/// <returns>
		/// bool true:同一あり、false;同一なし
		/// </returns>
		/// <remarks>
		/// DateTime.Equalsのラッパーメソッド
		/// </remarks>
		public static bool IsEquals(DateTime value1, DateTime value2)
		{
			bool ret = true;
			ret = DateTime.Equals(value1, value2);
			return ret;
		}
		/// <summary>
		/// 過去日時どうかをチェックする(value1 ≦ value2)  
		/// </summary>
		/// <param name="value1"></param>
		/// <param name="value2"></param>
		/// <returns>是：true,否：false</returns>		
		public static bool IsOld(this DateTime value1, DateTime value2)
		{
			bool ret = true;
			// Returns true when the two values are equal, so the comparison is value1 <= value2.
			if (value2 < value1)
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// 日時が時間帯の間どうかをチェックする。
		/// <para>日時の範囲は、start&lt;=value&lt;=end の時は、true、
		/// それ以外は false となる。</para>
		/// </summary>
		/// <param name="value">確認する日時</param>
		/// <param name="start">開始日時</param>
		/// <param name="end">終了日時</param>
		/// <returns>true:日時である。 false:日時ではない。</returns>
		public static bool IsIncludePeriod(DateTime value, DateTime start, DateTime end)
		{
			bool ret = false;
			// Both ends are inclusive.
			if (start <= value &&
			    value <= end)
			{
				ret = true;
			}
			return ret;
		}
	}
}
