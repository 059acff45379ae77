namespace Milavel.General.ComFramework.Databases {
    using System;

    using Milavel.General.ComFramework.Utils;


    //===========================================================================
    // 클래스 : 파라미터 유틸리티
    //===========================================================================
    public static class CgParameterUtil {
        // public 메서드 - 파라미터 값을 반환함
        public static object GetByte(byte target) {
            object tmp = target;
            // A byte cannot go below zero, so 0 is the null sentinel and a real zero can never be
            // stored through this overload.
            if ( target <= byte.MinValue ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetByte(byte target, byte def) {
            object tmp = target;
            // A zero byte is replaced by the given default instead of DBNull.
            if ( target <= byte.MinValue ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetShort(short target) {
            object tmp = target;
            // short.MinValue is the "no value" marker and maps to DBNull.
            if ( target <= short.MinValue ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetShort(short target, short def) {
            object tmp = target;
            if ( target <= short.MinValue ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetInt(int target) {
            object tmp = target;
            // Only int.MinValue can match, since no int is smaller.
            if ( target <= int.MinValue ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetInt(int target, int def) {
            object tmp = target;
            if ( target <= int.MinValue ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetLong(long target) {
            object tmp = target;
            if ( target <= long.MinValue ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetLong(long target, long def) {
            object tmp = target;
            if ( target <= long.MinValue ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetDouble(double target) {
            object tmp = target;
            // Only double.MinValue matches. NaN compares false, so it passes through unchanged.
            if ( target <= double.MinValue ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetDouble(double target, double def) {
            object tmp = target;
            if ( target <= double.MinValue ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetFloat(float target) {
            object tmp = target;
            if ( target <= float.MinValue ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetFloat(float target, float def) {
            object tmp = target;
            if ( target <= float.MinValue ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetMoney(decimal target) {
            object tmp = target;
            // Any amount at or below MinMoney becomes DBNull, not only the exact bound.
            if ( target <= CgDbUtil.MinMoney ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetMoney(decimal target, decimal def) {
            object tmp = target;
            if ( target <= CgDbUtil.MinMoney ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetDecimal(decimal target) {
            object tmp = target;
            // Any amount at or below MinDecimal becomes DBNull.
            if ( target <= CgDbUtil.MinDecimal ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetDecimal(decimal target, decimal def) {
            object tmp = target;
            if ( target <= CgDbUtil.MinDecimal ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetString(string target) {
            object tmp = target;
            // Null and empty strings both become DBNull, judging by the helper's name IsNE.
            if ( CgStringUtil.IsNE(target) ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetString(string target, string def) {
            object tmp = target;
            if ( CgStringUtil.IsNE(target) ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetDateTime(System.DateTime target) {
            object tmp = target;
            // Both default(DateTime) and the MinDateTime bound itself map to DBNull.
            if ( target <= CgDbUtil.MinDateTime ) tmp = DBNull.Value;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetDateTime(System.DateTime target, System.DateTime def) {
            object tmp = target;
            if ( target <= CgDbUtil.MinDateTime ) tmp = def;
            return tmp;
        }

        // public 메서드 - 파라미터 값을 반환함
        public static object GetEnum<T>(T target) {
            // Enums are stored as their text, never as their numeric value.
            return CgConvertUtil.ToString((object)target);
        }
    }
}
