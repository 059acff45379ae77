namespace Milavel.General.ComFramework.Databases {
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;

    using Milavel.General.ComFramework.Utils;


    // 클래스 : OLEDB DB 제공자
    public class CgOleDbProvider : AgDbProvider, IgDbProvider {

        // public 생성자
        public CgOleDbProvider() : base() {
            // Creates ADO.NET OLE DB objects. The connection comes back without a connection
            // string, so the caller must set one before opening.
            this.InitializeInstance();
        }

        // public 소멸자
        ~CgOleDbProvider() {
        }

        // public 메서드 - DbConnection 객체를 만들어서 반환함
        public override IDbConnection CreateConnection() {
            return new OleDbConnection();
        }

        // public 메서드 - DbCommand 객체를 만들어서 반환함
        public override IDbCommand CreateCommand() {
            return new OleDbCommand();
        }

        // public 메서드 - DbParameter 객체를 만들어서 반환함
        public override IDbDataParameter CreateParameter() {
            return new OleDbParameter();
        }

        // public 메서드 - DbDataAdapter 객체를 만들어서 반환함
        public override DbDataAdapter CreateAdapter(IDbCommand command) {
            // If the command is not an OleDbCommand, "as" yields null and the adapter is built
            // with no select command.
            return new OleDbDataAdapter(command as OleDbCommand);
        }

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }
    }
}
