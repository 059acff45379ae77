/*
 * Static helpers for database work: a connection check, server time queries, and conversions
 * between application values and their stored forms. The time properties open a connection, run a
 * scalar query and turn any failure into the framework's minimum date instead of throwing. The
 * other methods map booleans to 1/0 bytes or -1/0 signed bytes, format dates, replace duplicate
 * keys in a parameter list and keep doubles within single-precision range.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Milavel.General.ComFramework.Databases;
using Milavel.General.ComFramework.Utils;

namespace Milavel.Solution.Common.Persistence.Utils
{
    public static class CcDbUtil
    {
        #region const
        /// <summary>
        /// These are roughly the limits of a single-precision float, and MIN_FLOAT_VALUE also
        /// serves as the marker for out-of-range values.
        /// </summary>
        private const double MIN_FLOAT_VALUE = -3.4E+38;
        private const double MAX_FLOAT_VALUE = +3.4E+38;
        #endregion

        #region property
        /// <summary>
        /// DB接続可否の取得
        /// </summary>
        public static bool CanConnect
        {
            // Opens and closes a connection on every read, and any exception from Open gives
            // false. The return inside catch still runs the finally block, so Close happens in
            // both cases.
            get
            {
                //DB接続
                using (var cnc = new CgDbConnector())
                {
                    try
                    {
                        IDbConnection cnn = cnc.Open();
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    finally
                    {
                        cnc.Close();
                    }
                }

                return true;
            }
        }
        /// <summary>
        /// 現在時刻（YYYY/MM/DD hh:mm:ss.000）
        /// </summary>
        public static DateTime GetNowDateTime
        {
            get
            {
                // GETDATE is a SQL Server function, so this query depends on the configured
                // database being of that kind.
                string sql = @"
                    SELECT
                        GETDATE();";

                //現在時刻
                object val = null;

                //DB接続
                using (var cnc = new CgDbConnector())
                {
                    try
                    {
                        IDbConnection cnn = cnc.Open();

                        using (var acc = new CgDbAccessor(cnn))
                        {
                            val = acc.ExecuteScalar(sql);
                        }
                    }
                    catch (Exception)
                    {
                        val = null;
                    }
                    finally
                    {
                        cnc.Close();
                    }
                }

                // After a failed query val is null, and the conversion falls back to
                // CgDbUtil.MinDateTime.
                string tmpVal = CgConvertUtil.ToString(val);
                DateTime now =
                    CgConvertUtil.ToDateTime(tmpVal, CgDbUtil.MinDateTime);

                return now;
            }
        }
        /// <summary>
        /// 現在日付（YYYY/MM/DD）
        /// </summary>
        public static DateTime GetNowDate
        {
            get
            {
                DateTime nowDate = GetNowDateTime;

                // A failed query arrives here as MinDateTime and is mapped to MinDate; otherwise
                // the time of day is dropped and the value becomes that day at midnight.
                if (nowDate <= CgDbUtil.MinDateTime)
                {
                    return CgDbUtil.MinDate;
                }

                return nowDate.Date;
            }
        }
        #endregion

        #region method
        public static byte ConvertBoolToByte(bool value)
        {
            return (byte)(value ? 1 : 0);
        }
        /// <summary>
        /// パラメータの追加
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        /// <param name="key">キー</param>
        /// <param name="value">バリュー</param>
        public static void AddParameter(
            ref List<KeyValuePair<string, object>> parameter, string key, object value)
        {
            // A null list leaves the call without effect. If the key is already there (matched
            // with string Equals, which is case-sensitive), the old pair is removed and the new
            // one appended, so a replaced key moves to the end of the list.
            if (CgInstanceUtil.IsAlived(parameter))
            {
                //キーインデックスの取得
                int ix = parameter.FindIndex(x => x.Key.Equals(key));

                //キーの存在確認（上書き）
                if (0 <= ix)
                {
                    //削除
                    parameter.RemoveAt(ix);
                }

                //追加
                parameter.Add(new KeyValuePair<string, object>(key, value));
            }
        }
        public static bool ConvertByteToBool(byte value)
        {
            // Only exactly 1 maps to true; 2 or any other nonzero byte maps to false.
            return (value == 1) ? true : false;
        }
        public static DateTime ConvertStringToDatetime(string value)
        {
            return CgConvertUtil.ToDateTime(value, CgDbUtil.MinDateTime);
        }
        public static string ConvertDatetimeToString(DateTime value)
        {
            return ConvertDatetimeToString(value, false);
        }
        public static string ConvertDatetimeToString(DateTime value, bool isPadding)
        {
            DateTime tmpValue = value;

            if (isPadding)
            {
                // Padding keeps the date and sets the time to 00:00:00 before formatting.
                tmpValue = new DateTime(value.Year, value.Month, value.Day, 0, 0, 0);
            }
            string result = CgDateTimeUtil.ToString(tmpValue, EgDateTimeFormat.YYYY1MM1DD_24HH6MM6SS);

            return result;
        }
        public static sbyte ConvertBoolToSbyte(bool value)
        {
            // True becomes -1, which pairs with ConvertSbyteToBool, where only -1 reads as true.
            return (sbyte)(value ? -1 : 0);
        }
        public static bool ConvertSbyteToBool(sbyte value)
        {
            return (value == -1) ? true : false;
        }
        public static double ConvertFlortToDoubleSize(double value)
        { 
            // Reverses the marker used by ConvertDoubleToFloatSize: exactly -3.4E+38 becomes
            // Double.MinValue, and any other value passes through.
            return (value == MIN_FLOAT_VALUE) ? Double.MinValue : value;
        }
        public static double ConvertDoubleToFloatSize(double value)
        {
            double retVal = MIN_FLOAT_VALUE;
            // Values out of range are not clamped to the nearer limit but replaced by
            // MIN_FLOAT_VALUE, so 5E+38 becomes -3.4E+38. NaN fails both comparisons and also
            // becomes MIN_FLOAT_VALUE.
            if (value >= MIN_FLOAT_VALUE && value <= MAX_FLOAT_VALUE)
            {
                retVal = value;
            }
            return retVal;
        }
        #endregion
    }
}
