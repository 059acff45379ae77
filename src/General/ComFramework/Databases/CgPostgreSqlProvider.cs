namespace Milavel.General.ComFramework.Databases {
    using System.Data;
    using System.Data.Common;

    using Npgsql;


    // 클래스 : PostgreSQL DB 제공자
    public class CgPostgreSqlProvider : AgDbProvider, IgDbProvider {

        // public 생성자
        public CgPostgreSqlProvider() : base() {
            // Creates Npgsql objects. The caller sets the connection string before opening.
            this.InitializeInstance();
        }

        // public 소멸자
        ~CgPostgreSqlProvider() {
        }

        // public 메서드 - DbConnection 객체를 만들어서 반환함
        public override IDbConnection CreateConnection() {
            return new NpgsqlConnection();
        }

        // public 메서드 - DbCommand 객체를 만들어서 반환함
        public override IDbCommand CreateCommand() {
            return new NpgsqlCommand();
        }

        // public 메서드 - DbParameter 객체를 만들어서 반환함
        public override IDbDataParameter CreateParameter() {
            return new NpgsqlParameter();
        }

        // public 메서드 - DbDataAdapter 객체를 만들어서 반환함
        public override DbDataAdapter CreateAdapter(IDbCommand command) {
            // A command that is not an NpgsqlCommand becomes null through "as", leaving the
            // adapter without a select command.
            return new NpgsqlDataAdapter(command as NpgsqlCommand);
        }

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }
    }
}
