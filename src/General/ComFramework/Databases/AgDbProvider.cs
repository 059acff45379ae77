namespace Milavel.General.ComFramework.Databases {
    using System.Data;
    using System.Data.Common;


    // 클래스 : DB 제공자 (추상)
    public abstract class AgDbProvider : IgDbProvider {

        // public 정적 속성 - 연결을 열 때 쓰는 기본 연결 문자열 (CcRegister 가 설정함)
        public static string DefaultConnectionString { get; set; }

        // protected 생성자
        protected AgDbProvider() {
        }

        // public 메서드 - 엔진별 ADO.NET 객체를 만들어서 반환함
        public abstract IDbConnection CreateConnection();
        public abstract IDbCommand CreateCommand();
        public abstract IDbDataParameter CreateParameter();
        public abstract DbDataAdapter CreateAdapter(IDbCommand command);
    }
}
