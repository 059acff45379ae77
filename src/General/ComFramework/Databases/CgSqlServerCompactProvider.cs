namespace Milavel.General.ComFramework.Databases {
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlServerCe;

    // 클래스 : SQL-서버 컴팩트 DB 제공자
    public class CgSqlServerCompactProvider : AgDbProvider, IgDbProvider {

        // public 생성자
        public CgSqlServerCompactProvider() : base() {
            // Creates SQL Server Compact objects. The caller sets the connection string.
            this.InitializeInstance();
        }

        // public 소멸자
        ~CgSqlServerCompactProvider() {
        }

        // public 메서드 - DbConnection 객체를 만들어서 반환함
        public override IDbConnection CreateConnection() {
            return new SqlCeConnection();
        }

        // public 메서드 - DbCommand 객체를 만들어서 반환함
        public override IDbCommand CreateCommand() {
            return new SqlCeCommand();
        }

        // public 메서드 - DbParameter 객체를 만들어서 반환함
        public override IDbDataParameter CreateParameter() {
            return new SqlCeParameter();
        }

        // public 메서드 - DbDataAdapter 객체를 만들어서 반환함
        public override DbDataAdapter CreateAdapter(IDbCommand command) {
            // A command of another type becomes null through "as", leaving the adapter without a
            // select command.
            return new SqlCeDataAdapter(command as SqlCeCommand);
        }

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }
    }
}
