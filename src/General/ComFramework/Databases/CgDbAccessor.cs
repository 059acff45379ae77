namespace Milavel.General.ComFramework.Databases {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Milavel.General.ComFramework.SubClasses.Systems;


    // 클래스 : DB 접근자 (열린 연결에서 SQL 또는 저장 프로시저를 실행함)
    public class CgDbAccessor : AgDisposable, IgDbAccessor {

        private readonly IDbConnection _connection;
        private readonly IgDbProvider _provider;

        // public 생성자 - 연결의 종류에 맞는 제공자를 씀
        public CgDbAccessor(IDbConnection connection) : base() {
            _connection = connection;
            _provider = AgDbProviderFactory.GetFactory(CgDbUtil.GetDbKind(connection)).Provider;
        }

        // public 소멸자
        ~CgDbAccessor() {
            this.Dispose(false);
        }

        // public 메서드 - 조회 결과를 표로 반환함
        public DataTable ExecuteQuery(string sql) {
            return this.ExecuteQuery(sql, null);
        }

        public DataTable ExecuteQuery(string sql, List<KeyValuePair<string, object>> parameters) {
            return this.Fill(this.CreateCommand(CommandType.Text, sql, parameters), SchemaType.Source, false);
        }

        public DataTable ExecuteQueryWithSchema(string sql) {
            return this.ExecuteQueryWithSchema(sql, null);
        }

        public DataTable ExecuteQueryWithSchema(string sql, List<KeyValuePair<string, object>> parameters) {
            return this.Fill(this.CreateCommand(CommandType.Text, sql, parameters), SchemaType.Source, true);
        }

        public DataTable ExecuteQueryBySP(string storedProcedureName) {
            return this.ExecuteQueryBySP(storedProcedureName, null);
        }

        public DataTable ExecuteQueryBySP(string storedProcedureName, List<KeyValuePair<string, object>> parameters) {
            return this.Fill(this.CreateCommand(CommandType.StoredProcedure, storedProcedureName, parameters), SchemaType.Source, false);
        }

        // public 메서드 - 리더를 반환함 (호출자가 닫음)
        public IDataReader ExecuteReader(string sql) {
            return this.ExecuteReader(sql, null);
        }

        public IDataReader ExecuteReader(string sql, List<KeyValuePair<string, object>> parameters) {
            return this.CreateCommand(CommandType.Text, sql, parameters).ExecuteReader();
        }

        public IDataReader ExecuteReaderBySP(string storedProcedureName) {
            return this.ExecuteReaderBySP(storedProcedureName, null);
        }

        public IDataReader ExecuteReaderBySP(string storedProcedureName, List<KeyValuePair<string, object>> parameters) {
            return this.CreateCommand(CommandType.StoredProcedure, storedProcedureName, parameters).ExecuteReader();
        }

        // public 메서드 - 첫 행의 첫 열을 반환함 (행이 없으면 null)
        public object ExecuteScalar(string sql) {
            return this.ExecuteScalar(sql, null);
        }

        public object ExecuteScalar(string sql, List<KeyValuePair<string, object>> parameters) {
            using ( IDbCommand command = this.CreateCommand(CommandType.Text, sql, parameters) ) {
                return command.ExecuteScalar();
            }
        }

        // public 메서드 - 영향을 받은 행 수를 반환함
        public int ExecuteNonQuery(string sql) {
            return this.ExecuteNonQuery(sql, null);
        }

        public int ExecuteNonQuery(string sql, List<KeyValuePair<string, object>> parameters) {
            using ( IDbCommand command = this.CreateCommand(CommandType.Text, sql, parameters) ) {
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQueryBySP(string storedProcedureName) {
            return this.ExecuteNonQueryBySP(storedProcedureName, null);
        }

        public int ExecuteNonQueryBySP(string storedProcedureName, List<KeyValuePair<string, object>> parameters) {
            using ( IDbCommand command = this.CreateCommand(CommandType.StoredProcedure, storedProcedureName, parameters) ) {
                return command.ExecuteNonQuery();
            }
        }

        // private 메서드 - 명령을 만듦 (파라미터는 목록 순서대로 추가함)
        private IDbCommand CreateCommand(CommandType commandType, string commandText, List<KeyValuePair<string, object>> parameters) {
            IDbCommand command = _provider.CreateCommand();
            command.Connection = _connection;
            command.CommandType = commandType;
            command.CommandText = commandText;
            if ( parameters != null ) {
                foreach ( KeyValuePair<string, object> pair in parameters ) {
                    IDbDataParameter parameter = _provider.CreateParameter();
                    parameter.ParameterName = pair.Key;
                    parameter.Value = pair.Value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        // private 메서드 - 어댑터로 표를 채움
        private DataTable Fill(IDbCommand command, SchemaType schemaType, bool withSchema) {
            using ( command ) {
                DbDataAdapter adapter = _provider.CreateAdapter(command);
                DataTable table = new DataTable();
                if ( withSchema ) {
                    adapter.FillSchema(table, schemaType);
                }
                adapter.Fill(table);
                return table;
            }
        }
    }
}
