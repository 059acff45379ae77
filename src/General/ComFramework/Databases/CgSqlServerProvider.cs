namespace Milavel.General.ComFramework.Databases {
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;

    // 클래스 : SQL-서버 DB 제공자
    public class CgSqlServerProvider : AgDbProvider, IgDbProvider {

        // public 생성자
        public CgSqlServerProvider() : base() {
            // Creates SqlClient objects. The connection comes back unconfigured.
            this.InitializeInstance();
        }

        // public 소멸자
        ~CgSqlServerProvider() {
        }

        // public 메서드 - DbConnection 객체를 만들어서 반환함
        public override IDbConnection CreateConnection() {
            return new SqlConnection();
        }

        // public 메서드 - DbCommand 객체를 만들어서 반환함
        public override IDbCommand CreateCommand() {
            return new SqlCommand();
        }

        // public 메서드 - DbParameter 객체를 만들어서 반환함
        public override IDbDataParameter CreateParameter() {
            return new SqlParameter();
        }

        // public 메서드 - DbDataAdapter 객체를 만들어서 반환함
        public override DbDataAdapter CreateAdapter(IDbCommand command) {
            // A command of another type becomes null through "as", leaving the adapter without a
            // select command.
            return new SqlDataAdapter(command as SqlCommand);
        }

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }
    }
}
