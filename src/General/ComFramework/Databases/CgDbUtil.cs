/*
 * Collects database value bounds, SQL text builders and provider-type checks. CgParameterUtil
 * compares its inputs against the Min* bounds and sends DBNull or a default when a value is at or
 * below them. Each builder appends a CRLF, indentation and one clause to the given SQL and returns
 * the new string, so callers chain them in the order the clauses must appear. GetDbKind and
 * IsDuplicationException branch on the concrete connection or exception type of the SQL Server,
 * SQL Server Compact, OLE DB, SQLite and PostgreSQL providers.
 */
namespace Milavel.General.ComFramework.Databases {
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Data.SqlServerCe;

    using Npgsql;

    using Finisar.SQLite;

    using Milavel.General.ComFramework.Configurations;
    using Milavel.General.ComFramework.Utils;


    //===========================================================================
    // 클래스 : DB 유틸리티
    //===========================================================================
    public static class CgDbUtil {
        /// <summary>
        /// Lower bound for date-time values; CgParameterUtil treats any DateTime at or below it as
        /// absent.
        /// </summary>
        private static readonly DateTime _minDateTime = new DateTime(1879, 12, 31);
        /// <summary>
        /// The upper bound keeps its time of 23:59:59, while MaxDate drops the time and gives
        /// 9999-12-31 00:00:00.
        /// </summary>
        private static readonly DateTime _maxDateTime = new DateTime(9999, 12, 31, 23, 59, 59);
        /// <summary>
        /// The money bounds carry four decimal places, and values at or below the minimum count as
        /// absent in CgParameterUtil.GetMoney.
        /// </summary>
        private static readonly decimal _minMoney   = -922337203685477.0000m;
        private static readonly decimal _maxMoney   =  922337203685477.0000m;
        private static readonly decimal _minDecimal = -999999999999999999.99999m;
        private static readonly decimal _maxDecimal =  999999999999999999.99999m;
        // public 속성 - DateTime 최솟값
        public static DateTime MinDateTime {
            get { return _minDateTime; }
        }
        // public 속성 - DateTime 최댓값
        public static DateTime MaxDateTime {
            get { return _maxDateTime; }
        }
        // public 속성 - Date 최솟값
        public static DateTime MinDate {
            // Date strips the time part, so MinDate equals MinDateTime only while the bound has no
            // time of day.
            get { return _minDateTime.Date; }
        }
        // public 속성 - Date 최댓값
        public static DateTime MaxDate {
            get { return _maxDateTime.Date; }
        }
        // public 속성 - 금액 최솟값
        public static decimal MinMoney {
            get { return _minMoney; }
        }
        // public 속성 - 금액 최댓값
        public static decimal MaxMoney {
            get { return _maxMoney; }
        }
        // public 속성 - Decimal 최솟값
        public static decimal MinDecimal {
            get { return _minDecimal; }
        }
        // public 속성 - Decimal 최댓값
        public static decimal MaxDecimal {
            get { return _maxDecimal; }
        }

        // public 메서드 - SQL-WHERE 문에 검색 조건을 추가함
        public static string AddCriteria(string sql, string criteria) {
            return AddCriteria(0, sql, criteria);
        }

        // public 메서드 - SQL-WHERE 문에 검색 조건을 추가함
        public static string AddCriteria(int indent, string sql, string criteria) {
            // Appends the criteria in parentheses with no keyword, so the caller must supply any
            // WHERE, AND or OR. A negative indent makes the string constructor throw.
            sql += "\r\n" + new string(' ', indent) + "(" + criteria + ")";
            return sql;
        }

        // public 메서드 - SQL-WHERE 문에 검색 조건을 추가함
        public static string AddWhereCriteria(int indent, string sql, string criteria) {
            // For example, indent 2 on "SELECT * FROM T" with "A = 1" gives "SELECT * FROM T",
            // then "  WHERE", then "      (A = 1)". The criteria line is indented 4 more than the
            // keyword.
            sql += "\r\n" + new string(' ', indent) + "WHERE";
            sql += "\r\n" + new string(' ', indent + 4) + "(" + criteria + ")";
            return sql;
        }

        // public 메서드 - SQL-WHERE 문에 검색 조건을 추가함
        public static string AddAndCriteria(int indent, string sql, string criteria) {
            // Unlike AddWhereCriteria, the connective and the criteria share the same indent.
            sql += "\r\n" + new string(' ', indent) + "AND";
            sql += "\r\n" + new string(' ', indent) + "(" + criteria + ")";
            return sql;
        }

        // public 메서드 - SQL-WHERE 문에 검색 조건을 추가함
        public static string AddOrCriteria(int indent, string sql, string criteria) {
            sql += "\r\n" + new string(' ', indent) + "OR";
            sql += "\r\n" + new string(' ', indent) + "(" + criteria + ")";
            return sql;
        }

        // public 메서드 - SQL-LIMIT 문을 추가함
        public static string AddLimit(int indent, string sql, string limit) {
            // The limit text is wrapped in parentheses on its own line, 4 spaces deeper than the
            // keyword.
            sql += "\r\n" + new string(' ', indent) + "LIMIT";
            sql += "\r\n" + new string(' ', indent + 4) + "(" + limit + ")";
            return sql;
        }

        // public 메서드 - SQL-OFFSET 문을 추가함
        public static string AddOffset(int indent, string sql, string offset) {
            sql += "\r\n" + new string(' ', indent) + "OFFSET";
            sql += "\r\n" + new string(' ', indent + 4) + "(" + offset + ")";
            return sql;
        }

        // public 메서드 - SQL-ORDER BY 문을 추가함
        public static string AddOrderBy(int indent, string sql, bool isAddOrderBy, string fieldName, bool isAsc) {
            string asc = isAsc ? "ASC" : "DESC";
            // The first field passes true to write ORDER BY. Later fields pass false and are
            // joined by a leading comma. With indent 4, "Name" ascending then "Age" descending
            // gives "    ORDER BY", "        Name ASC", "   ,Age DESC".
            if ( isAddOrderBy ) {
                sql += "\r\n" + new string(' ', indent) + "ORDER BY";
                sql += "\r\n" + new string(' ', indent + 4) + fieldName + " " + asc;
            }
            else {
                // Uses indent - 1 spaces so the comma sits in the column before the field. With
                // indent 0, the count is -1 and the string constructor throws.
                sql += "\r\n" + new string(' ', indent - 1) + "," + fieldName + " " + asc;
            }
            return sql;
        }

        // public 메서드 - 연결 객체의 데이터베이스 종류를 반환함
        public static EgDbKind GetDbKind(IDbConnection connection) {
            // This starting value is overwritten or discarded by every branch below.
            EgDbKind kind = EgDbKind.SqlServer;
            if ( connection is SqlConnection ) {
                kind = EgDbKind.SqlServer;
            }
            else if ( connection is SqlCeConnection ) {
                kind = EgDbKind.SqlServerCompact;
            }
            else if ( connection is OleDbConnection ) {
                kind = EgDbKind.OleDb;
            }
            else if ( connection is SQLiteConnection ) {
                kind = EgDbKind.SqLite;
            }
            else if ( connection is NpgsqlConnection ) {
                kind = EgDbKind.PostgreSql;
            }
            else {
                string subject = "CgDbFactoryUtil";
                string process = "GetDbType";
                throw CgDebugUtil.ThrowUnsupported(subject, process);
            }
            return kind;
        }

        // public 메서드 - 예외가 Duplication 인지 여부를 반환함
        public static bool IsDuplicationException(Exception exception) {
            // Checks only the first error in the collection; an exception with no errors returns
            // false.
            if ( exception is SqlException ) {
                SqlException e = exception as SqlException;
                if ( e.Errors.Count > 0 ) {
                    return (e.Errors[0].Number == 2627);  // 일반적인 중복 에러
                }
            }
            else if ( exception is SqlCeException ) {
                SqlCeException e = exception as SqlCeException;
            }
            else if ( exception is OleDbException ) {
                OleDbException e = exception as OleDbException;
                if ( e.Errors.Count > 0 ) {
                    string state = e.Errors[0].SQLState;
                    // Compares the first error's SQL state with "3022".
                    return CgStringUtil.IsEquals(state, "3022", false);
                }
            }
            else if ( exception is SQLiteException ) {
                SQLiteException e = exception as SQLiteException;
            }
            else if ( exception is NpgsqlException ) {
                NpgsqlException e = exception as NpgsqlException;
                // A NpgsqlException that is not a PostgresException yields a null code here.
                string code = (e as PostgresException)?.SqlState;
                // 23505 is the standard SQLSTATE for a unique constraint violation.
                return CgStringUtil.IsEquals(code, "23505", false);
            }
            // Exception types that reach this line without a matching check return false.
            return false;
        }
    }
}
