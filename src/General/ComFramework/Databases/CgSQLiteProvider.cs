namespace Milavel.General.ComFramework.Databases {
    using System.Data;
    using System.Data.Common;

    using Finisar.SQLite;


    // 클래스 : SQLite DB 제공자
    public class CgSQLiteProvider : AgDbProvider, IgDbProvider {

        // public 생성자
        public CgSQLiteProvider() : base() {
            // Creates Finisar SQLite objects. The connection has no connection string yet.
            this.InitializeInstance();
        }

        // public 소멸자
        ~CgSQLiteProvider() {
        }

        // public 메서드 - DbConnection 객체를 만들어서 반환함
        public override IDbConnection CreateConnection() {
            return new SQLiteConnection();
        }

        // public 메서드 - DbCommand 객체를 만들어서 반환함
        public override IDbCommand CreateCommand() {
            return new SQLiteCommand();
        }

        // public 메서드 - DbParameter 객체를 만들어서 반환함
        public override IDbDataParameter CreateParameter() {
            return new SQLiteParameter();
        }

        // public 메서드 - DbDataAdapter 객체를 만들어서 반환함
        public override DbDataAdapter CreateAdapter(IDbCommand command) {
            // A command of another provider type becomes null through "as", leaving the adapter
            // without a select command.
            return new SQLiteDataAdapter(command as SQLiteCommand);
        }

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }
    }
}
