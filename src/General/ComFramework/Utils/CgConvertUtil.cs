using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;


namespace Milavel.General.ComFramework.Utils
{
	/// <summary>
	/// 型変換クラス
	/// </summary>
	public static class CgConvertUtil
	{
		#region 基本データ

		/// <summary>
		///	出力オブジェクトの文字列表現を返します。
		/// </summary>
		/// <param name="instance">参照オブジェクト</param>
		/// <returns>変換オブジェクト</returns>
		public static String ToString(object instance)
		{
			// Convert.ToString returns an empty string for null, so every object overload below
			// turns null into "" and then falls back to def when parsing fails.
			return Convert.ToString(instance);
		}

		/// <summary>
		///	参照オブジェクトの値を参照し、デフォルト値を返します。
		/// </summary>
		/// <param name="instance">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static object ToDefault(object instance, object def)
		{
			return CgInstanceUtil.IsNull(instance) ? def : instance;
		}

		/// <summary>
		///	出力オブジェクトの論理値(BOOL)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static bool ToBool(object value, bool def)
		{
			return ToBool(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の論理値(BOOL)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static bool ToBool(string value, bool def)
		{
			bool result = false;
			// bool.TryParse accepts only "True" or "False" in any letter case, with surrounding
			// whitespace allowed. Inputs such as "1" or "yes" return def.
			bool conversion = bool.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの符号なし8ビット整数(byte)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static byte ToByte(object value, byte def)
		{
			return ToByte(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の符号なし8ビット整数(byte)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static byte ToByte(string value, byte def)
		{
			byte result = 0;
			bool conversion = byte.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの符号ありの32ビット整数(int)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static int ToInt(object value, int def)
		{
			return ToInt(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の符号ありの32ビット整数(int)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static int ToInt(string value, int def)
		{
			int result = 0;
			// int.TryParse uses the current culture with integer style. "12" gives 12, while
			// "12.5", "1,000" and out-of-range text such as "2147483648" give def.
			bool conversion = int.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの符号なしの32ビット整数(uint)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static uint ToUInt(object value, uint def)
		{
			return ToUInt(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の符号なしの32ビット整数(uint)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static uint ToUInt(string value, uint def)
		{
			uint result = 0;
			// A negative value such as "-1" fails for uint and returns def.
			bool conversion = uint.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの符号ありの64ビット整数(long)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static long ToLong(object value, long def)
		{
			return ToLong(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の符号ありの64ビット整数(long)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static long ToLong(string value, long def)
		{
			long result = 0;
			bool conversion = long.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの倍精度(64ビット)浮動小数点(double)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static double ToDouble(object value, double def)
		{
			return ToDouble(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の倍精度(64ビット)浮動小数点(double)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static double ToDouble(string value, double def)
		{
			double result = 0;
			// The decimal and group separators come from the current culture, so the same text can
			// parse differently under another culture.
			bool conversion = double.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの10進数値(decimal)表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static decimal ToDecimal(object value, decimal def)
		{
			return ToDecimal(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		///	出力文字列の10進数値(decimal)表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static decimal ToDecimal(string value, decimal def)
		{
			decimal result = 0.0M;
			// This follows the current culture as well. Values beyond the decimal range give def.
			bool conversion = decimal.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		///	出力オブジェクトの列挙値(T)表現を返します。
		/// </summary>
		/// <typeparam name="T">型</typeparam>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static T ToEnum<T>(object value, T def) where T : struct
		{
			T result = def;

			try
			{
				// Enum.ToObject throws when the value is not an integral type (a string, for
				// example) or when T is not an enum. The catch turns both cases into def.
				result = (T)Enum.ToObject(typeof(T), value);

				// 未定義値の取り扱い
				if (Enum.IsDefined(typeof(T), result) == false)
				{
					// Combined flag values are not defined members, so they also return def.
					result = def;
				}
			}
			catch (Exception)
			{
				result = def;
			}

			return result;
		}

		/// <summary>
		///	出力文字列の列挙値(T)表現を返します。
		/// </summary>
		/// <typeparam name="T">型</typeparam>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static T ToEnum<T>(string value, T def) where T : struct
		{
			T result = def;

			try
			{
				// Enum.Parse is case-sensitive here and also accepts numeric text. "99" parses,
				// but returns def unless 99 is a member. Null throws and yields def.
				result = (T)Enum.Parse(typeof(T), value);

				// 未定義値の取り扱い
				if (Enum.IsDefined(typeof(T), result) == false)
				{
					result = def;
				}
			}
			catch (Exception)
			{
				result = def;
			}

			return result;
		}

		/// <summary>
		///	出力列挙値(int)の列挙値(T)表現を返します。
		/// </summary>
		/// <typeparam name="T">型</typeparam>
		/// <param name="value">参照数値</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static T ToEnum<T>(int value, T def) where T : struct
		{
			T result = def;

			try
			{
				// This overload is chosen when the argument's static type is int. The same
				// IsDefined rule applies.
				result = (T)Enum.ToObject(typeof(T), value);

				// 未定義値の取り扱い
				if (Enum.IsDefined(typeof(T), result) == false)
				{
					result = def;
				}
			}
			catch (Exception)
			{
				result = def;
			}

			return result;
		}

		/// <summary>
		/// 出力文字列のバージョン番号表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static Version ToVersion(string value, Version def)
		{
			Version result = def;

			try
			{
				// Version needs two to four numeric components. "1.2" works, while "1" or null
				// throws and yields def.
				result = new Version(value);
			}
			catch (Exception)
			{
				result = def;
			}

			return result;
		}

		/// <summary>
		/// 出力文字列のIPアドレス表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static IPAddress ToIPAddress(string value, IPAddress def)
		{
			IPAddress result = def;
			// On failure TryParse sets result to null, which is why def is returned explicitly
			// instead of result.
			bool conversion = IPAddress.TryParse(value, out result);
			return conversion ? result : def;
		}


		/// <summary>
		/// 出力オブジェクトの日付表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTime(object value, DateTime def)
		{
			return ToDateTime(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// </summary>
		/// <param name="value">参照文字列</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTime(string value, DateTime def)
		{
			DateTime result = def;
			// On failure TryParse overwrites result with DateTime.MinValue, so the earlier
			// assignment of def is lost and the conditional restores it. Parsing follows the
			// current culture.
			bool conversion = DateTime.TryParse(value, out result);
			return conversion ? result : def;
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd)<br/>
		/// </summary>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTime(string year, string month, string day, DateTime def)
		{
			// The parts are joined with literal '/' and read back under the current culture. An
			// empty part produces text such as "//", which fails and returns def.
			string value = string.Format("{0}/{1}/{2}"
			, year, month, day);
			return ToDateTime(value, def);
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd hh:nn:ss)<br/>
		/// </summary>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <param name="hour">時</param>
		/// <param name="minute">分</param>
		/// <param name="second">秒</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTime(string year, string month, string day
		, string hour, string minute, string second, DateTime def)
		{
			string value = string.Format("{0}/{1}/{2} {3}:{4}:{5}"
			, year, month, day, hour, minute, second);
			return ToDateTime(value, def);
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd hh:nn:ss.zzz)<br/>
		/// </summary>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <param name="hour">時</param>
		/// <param name="minute">分</param>
		/// <param name="second">秒</param>
		/// <param name="millisecond">ミリ秒</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTime(string year, string month, string day
		, string hour, string minute, string second, string millisecond, DateTime def)
		{
			string value = string.Format("{0}/{1}/{2} {3}:{4}:{5}.{6}"
			, year, month, day, hour, minute, second, millisecond);
			return ToDateTime(value, def);
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd hh:nn:ss)<br/>
		/// </summary>
		/// <param name="dateTime">日時</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromDateTimeString(string dateTime, DateTime def)
		{
			string yyyy = "";
			string mm = "";
			string dd = "";
			string hh = "";
			string nn = "";
			string ss = "";

			// The layout is yyyyMMddHHmmss, with parts at offsets 0, 4, 6, 8, 10 and 12. Shorter
			// input leaves every part empty, so the parse fails and def is returned. Characters
			// after the 14th are ignored.
			if (false == CgStringUtil.IsNE(dateTime) && dateTime.Length >= 14)
			{
				yyyy = dateTime.Substring(0, 4);
				mm = dateTime.Substring(4, 2);
				dd = dateTime.Substring(6, 2);
				hh = dateTime.Substring(8, 2);
				nn = dateTime.Substring(10, 2);
				ss = dateTime.Substring(12, 2);
			}

			return ToDateTime(yyyy, mm, dd, hh, nn, ss, def);
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd hh:nn:ss)<br/>
		/// </summary>
		/// <param name="dateTime">日時</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromDateTimeStringFormat(string dateTime, DateTime def)
		{
			string yyyy = "";
			string mm = "";
			string dd = "";
			string hh = "";
			string nn = "";
			string ss = "";

			// The layout has one separator character at offsets 4, 7, 10, 13 and 16. Separators
			// are skipped, not checked, and anything after index 18 is ignored.
			if (false == CgStringUtil.IsNE(dateTime) && dateTime.Length >= 19)
			{
				yyyy = dateTime.Substring(0, 4);
				mm = dateTime.Substring(5, 2);
				dd = dateTime.Substring(8, 2);
				hh = dateTime.Substring(11, 2);
				nn = dateTime.Substring(14, 2);
				ss = dateTime.Substring(17, 2);
			}

			return ToDateTime(yyyy, mm, dd, hh, nn, ss, def);
		}
		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd hh:nn:ss.zzz)<br/>
		/// </summary>
		/// <param name="dateTime">日時</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromDateTimeStringFormatWithMillSec(string dateTime, DateTime def)
		{
			string yyyy = "";
			string mm = "";
			string dd = "";
			string hh = "";
			string nn = "";
			string ss = "";
			string zzz = "";

			// This is the same layout plus milliseconds at offsets 20 to 22, so the minimum length
			// is 23.
			if (false == CgStringUtil.IsNE(dateTime) && dateTime.Length >= 23)
			{
				yyyy = dateTime.Substring(0, 4);
				mm = dateTime.Substring(5, 2);
				dd = dateTime.Substring(8, 2);
				hh = dateTime.Substring(11, 2);
				nn = dateTime.Substring(14, 2);
				ss = dateTime.Substring(17, 2);
				zzz = dateTime.Substring(20, 3);
			}

			return ToDateTime(yyyy, mm, dd, hh, nn, ss, zzz, def);
		}
		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd)<br/>
		/// </summary>
		/// <param name="yyyyMMdd">年月日</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromYYYYMMDD(string yyyyMMdd, DateTime def)
		{
			bool result = true;
			DateTime conv = def;

			// データチェック
			if (result)
			{
				// The length must be exactly 8. A longer or shorter string returns def without
				// parsing.
				if (CgStringUtil.IsNE(yyyyMMdd)
				|| (yyyyMMdd.Length != "yyyyMMdd".Length))
				{
					result = false;
				}
			}

			if (result)
			{
				string yyyy = yyyyMMdd.Substring(0, 4);
				string mm = yyyyMMdd.Substring(4, 2);
				string dd = yyyyMMdd.Substring(6, 2);

				string tmpDateTime = string.Format("{0}/{1}/{2} 00:00:00.000"
				, yyyy, mm, dd);
				conv = CgConvertUtil.ToDateTime(tmpDateTime, def);
			}

			return conv;
		}

		/// <summary>
		/// 出力文字列の日付表現を返します。
		/// (指定方法 : YYYY/mm/dd hh:nn:ss)<br/>
		/// </summary>
		/// <param name="yyyyMMdd_HHmmss">年月日時分秒</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromYYYYMMDD_HHmmss(string yyyyMMdd_HHmmss, DateTime def)
		{
			bool result = true;
			DateTime conv = def;

			// データチェック
			if (result)
			{
				// Exactly 15 characters are required. The character at offset 8 is skipped without
				// being checked, so the hours start at offset 9.
				if (CgStringUtil.IsNE(yyyyMMdd_HHmmss)
				|| (yyyyMMdd_HHmmss.Length != "yyyyMMdd_HHmmss".Length))
				{
					result = false;
				}
			}

			if (result)
			{
				string yyyy = yyyyMMdd_HHmmss.Substring(0, 4);
				string mm = yyyyMMdd_HHmmss.Substring(4, 2);
				string dd = yyyyMMdd_HHmmss.Substring(6, 2);
				string hh = yyyyMMdd_HHmmss.Substring(9, 2);
				string nn = yyyyMMdd_HHmmss.Substring(11, 2);
				string ss = yyyyMMdd_HHmmss.Substring(13, 2);

				string tmpDateTime = string.Format("{0}/{1}/{2} {3}:{4}:{5}.000"
				, yyyy, mm, dd, hh, nn, ss);
				conv = CgConvertUtil.ToDateTime(tmpDateTime, def);
			}

			return conv;
		}

		/// <summary>
		/// 出力文字列の時間表現を返します。
		/// (指定方法 : 該当日付/hh:nn)<br/>
		/// </summary>
		/// <param name="HHmm">時分</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromHHmm(string HHmm, DateTime def)
		{
			// DateTime.Today is the local date at the time of the call, so the same HHmm gives a
			// different result on a different day.
			return ToDateTimeFromHHmm(DateTime.Today, HHmm, def);
		}

		/// <summary>
		/// 出力文字列の時間表現を返します。
		/// (指定方法 : 引数文字列で指定された日時/hh:nn)<br/>
		/// </summary>
		/// <param name="baseDate">年月日</param>
		/// <param name="HHmm">時分</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromHHmm(DateTime baseDate, string HHmm, DateTime def)
		{
			bool result = true;
			DateTime conv = def;

			// データチェック
			if (result)
			{
				// Exactly 4 characters are required, hours then minutes, so "930" returns def.
				if (CgStringUtil.IsNE(HHmm)
				|| (HHmm.Length != "HHmm".Length))
				{
					result = false;
				}
			}

			if (result)
			{
				// "/" in a custom format is replaced by the current culture's date separator,
				// which matches the culture ToDateTime parses with.
				string yyyymmdd = baseDate.ToString("yyyy/MM/dd");
				string hh = HHmm.Substring(0, 2);
				string nn = HHmm.Substring(2, 2);

				string tmpDateTime = string.Format("{0} {1}:{2}:00.000"
				, yyyymmdd, hh, nn);
				conv = CgConvertUtil.ToDateTime(tmpDateTime, def);
			}

			return conv;
		}

		/// <summary>
		/// 出力文字列の時間表現を返します。
		/// (指定方法 : 該当日付/hh:nn:ss)<br/>
		/// </summary>
		/// <param name="HHmmss">時分秒</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromHHmmss(string HHmmss, DateTime def)
		{
			return ToDateTimeFromHHmmss(DateTime.Today, HHmmss, def);
		}

		/// <summary>
		/// 出力文字列の時間表現を返します。
		/// (指定方法 : 引数文字列で指定された日時/hh:nn:ss)<br/>
		/// </summary>
		/// <param name="baseDate">年月日</param>
		/// <param name="HHmmss">時分秒</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static DateTime ToDateTimeFromHHmmss(DateTime baseDate, string HHmmss, DateTime def)
		{
			bool result = true;
			DateTime conv = def;

			// データチェック
			if (result)
			{
				// Exactly 6 characters are required: hours, minutes, then seconds.
				if (CgStringUtil.IsNE(HHmmss)
				|| (HHmmss.Length != "HHmmss".Length))
				{
					result = false;
				}
			}

			if (result)
			{
				string yyyymmdd = baseDate.ToString("yyyy/MM/dd");
				string hh = HHmmss.Substring(0, 2);
				string nn = HHmmss.Substring(2, 2);
				string ss = HHmmss.Substring(4, 2);

				string tmpDateTime = string.Format("{0} {1}:{2}:{3}.000"
				, yyyymmdd, hh, nn, ss);
				conv = CgConvertUtil.ToDateTime(tmpDateTime, def);
			}

			return conv;
		}

		/// <summary>
		/// 出力オブジェクトの時間間隔表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static TimeSpan ToTimeSpan(object value, TimeSpan def)
		{
			return ToTimeSpan(CgConvertUtil.ToString(value), def);
		}

		/// <summary>
		/// 出力オブジェクトの時間間隔表現を返します。
		/// </summary>
		/// <param name="value">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static TimeSpan ToTimeSpan(string value, TimeSpan def)
		{
			TimeSpan result = def;
			// A bare integer is read as days, so "90" gives 90 days, while "1:30" gives 1 hour 30
			// minutes.
			bool conversion = TimeSpan.TryParse(value, out result);
			return conversion ? result : def;
		}

		#endregion

		#region 拡張データ

		/// <summary>
		///	出力文字列の色(Color)表現を返します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static Color ToColor(string target, Color def)
		{
			Color result = def;

			try
			{
				// 文字リテラル -> 列挙値
				string dataColorString = "0x" + target;
				// The input is expected as bare hex digits because the "0x" prefix is added here.
				// Any exception from FromHtml returns def.
				result = ColorTranslator.FromHtml(dataColorString);
			}
			catch (Exception)
			{
				result = def;
			}

			return result;
		}

		/// <summary>
		///	出力オブジェクトのBase64表現を返します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="def">既定値</param>
		/// <returns>変換オブジェクト</returns>
		public static string ToBase64(object target, string def)
		{
			string strBase64 = def;

			try
			{
				using (var stream = new MemoryStream())
				{
					var serializer = new BinaryFormatter();
					serializer.Serialize(stream, target);  //シリアル化	
					byte[] bytes = new byte[stream.Length];
					// Serialize leaves the position at the end of the stream. Without rewinding,
					// Read copies no bytes and the array stays zero-filled.
					stream.Seek(0, SeekOrigin.Begin);  //こうしないと逆シリアル化に失敗
					stream.Read(bytes, 0, bytes.Length);  //streamをbyte配列に詰める

					//streamをbase64文字列に変換する
					strBase64 = Convert.ToBase64String(bytes);
				}
			}
			catch (Exception)
			{
				strBase64 = def;
			}

			return strBase64;
		}

		/// <summary>
		///	参照文字列を分解して格納しているリストを参照します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="delimit">区切り</param>
		/// <returns>格納リスト(成功：格納リスト、失敗：null)</returns>
		public static List<string> ToList(string target, string delimit)
		{
			List<string> result = null;

			try
			{
				// result is created before delimit and target are used, so a null argument reaches
				// the catch and the method returns null.
				result = new List<string>();
				char[] split = delimit.ToCharArray();
				// Each character of delimit is its own separator, so ",;" splits on either. Empty
				// tokens are dropped below, so "a,,b" gives [a, b].
				string[] array = target.Split(split);

				// 成功しているものはデータを格納
				for (int i = 0; i < array.Length; i++)
				{
					if (0 < array[i].Length)
					{
						result.Add(array[i]);
					}
				}
			}
			// 失敗
			catch (Exception)
			{
				result.Clear();
				result = null;
			}

			return result;
		}

		/// <summary>
		///	参照文字列を分解して格納しているリストを参照します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="delimit">区切り</param>
		/// <param name="def">既定値</param>
		/// <returns>格納リスト(成功：格納リスト、失敗：null)</returns>
		public static List<int> ToList(string target, string delimit, int def)
		{
			List<int> result = null;

			try
			{
				result = new List<int>();
				char[] split = delimit.ToCharArray();
				string[] array = target.Split(split);

				// 成功しているものはデータを格納
				for (int i = 0; i < array.Length; i++)
				{
					if (0 < array[i].Length)
					{
						// A non-numeric token becomes def instead of being dropped, so positions
						// are kept. "1,x,3" with def -1 gives [1, -1, 3].
						result.Add(ToInt(array[i], def));
					}
				}
			}
			// 失敗
			catch (Exception)
			{
				result.Clear();
				result = null;
			}

			return result;
		}

		/// <summary>
		///	参照リストを結合した文字列を参照します。
		/// </summary>
		/// <param name="list">参照リスト</param>
		/// <param name="delimit">区切り</param>
		/// <returns>文字列(成功：文字列、失敗：空文字)</returns>
		public static string ToString(List<string> list, string delimit)
		{
			// A null list reaches the catch and returns "". ["a", "b"] with "," gives "a,b".
			string result = "";

			try
			{
				// 成功しているものはデータを結合
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0)
					{
						result += delimit;
					}
					result += list[i];
				}
			}
			// 失敗
			catch (Exception)
			{
				result = "";
			}

			return result;
		}

		/// <summary>
		///	参照リストを結合した文字列を参照します。
		/// </summary>
		/// <param name="list">参照リスト</param>
		/// <param name="delimit">区切り</param>
		/// <returns>文字列(成功：文字列、失敗：空文字)</returns>
		public static string ToString(List<int> list, string delimit)
		{
			string result = "";

			try
			{
				// 成功しているものはデータを結合
				for (int i = 0; i < list.Count; i++)
				{
					if (i > 0)
					{
						result += delimit;
					}
					// This resolves to ToString(object), so each number goes through
					// Convert.ToString.
					result += ToString(list[i]);
				}
			}
			// 失敗
			catch (Exception)
			{
				result = "";
			}

			return result;
		}

		/// <summary>
		/// 参照オブジェクトが比較オブジェクトと同じ場合、空文字を出力します。
		/// </summary>
		/// <param name="target">参照オブジェクト</param>
		/// <param name="comparison">比較オブジェクト</param>
		/// <returns>変換オブジェクト</returns>
		public static string ToEmpty(object target, object comparison)
		{
			string s1 = CgConvertUtil.ToString(target);
			string s2 = CgConvertUtil.ToString(comparison);

			// The comparison is on string forms. 1 and "1" are equal, and null equals "" because
			// both become "".
			s1 = (s1 == s2) ? "" : s1;

			return s1;
		}

		#endregion
	}
}
