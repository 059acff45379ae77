namespace Milavel.General.ComFramework.Databases {
    using System.Data.SqlClient;


    // 클래스 : SQL-서버 DB 제공자 생성기
    public class CgSqlServerProviderFactory : AgDbProviderFactory {

        // public 생성자
        public CgSqlServerProviderFactory() {
        }

        // public 소멸자
        ~CgSqlServerProviderFactory() {
        }

        // protected 메서드 - 제공자 객체를 만들어서 반환함
        protected override IgDbProvider Create() {
            // Each call gives a new SQL Server provider instance.
            return new CgSqlServerProvider();
        }
    }
}
