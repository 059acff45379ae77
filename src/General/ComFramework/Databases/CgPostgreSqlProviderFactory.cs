namespace Milavel.General.ComFramework.Databases {
    using Npgsql;


    // 클래스 : PostgreSQL DB 제공자 생성기
    public class CgPostgreSqlProviderFactory : AgDbProviderFactory {

        // public 생성자
        public CgPostgreSqlProviderFactory() {
        }

        // public 소멸자
        ~CgPostgreSqlProviderFactory() {
        }

        // protected 메서드 - 제공자 객체를 만들어서 반환함
        protected override IgDbProvider Create() {
            // Each call gives a new PostgreSQL provider instance.
            return new CgPostgreSqlProvider();
        }
    }
}
