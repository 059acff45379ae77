namespace Milavel.General.ComFramework.Databases {
    using System.Data.SqlServerCe;


    // 클래스 : SQL-서버 컴팩트 DB 제공자 생성기
    public class CgSqlServerCompactProviderFactory : AgDbProviderFactory {

        // public 생성자
        public CgSqlServerCompactProviderFactory() {
        }

        // public 소멸자
        ~CgSqlServerCompactProviderFactory() {
        }

        // protected 메서드 - 제공자 객체를 만들어서 반환함
        protected override IgDbProvider Create() {
            // Each call gives a new SQL Server Compact provider, so nothing is shared between
            // callers.
            return new CgSqlServerCompactProvider();
        }
    }
}
