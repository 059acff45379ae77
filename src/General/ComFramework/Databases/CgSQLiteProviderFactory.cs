namespace Milavel.General.ComFramework.Databases {
    using Finisar.SQLite;

    /// <summary>
    /// Each call gives a new SQLite provider instance.
    /// </summary>
    public class CgSQLiteProviderFactory : AgDbProviderFactory {

        // public 생성자
        public CgSQLiteProviderFactory() {
        }

        // public 소멸자
        ~CgSQLiteProviderFactory() {
        }

        // protected 메서드 - 제공자 객체를 만들어서 반환함
        protected override IgDbProvider Create() {
            // Builds a new provider object for every request.
            return new CgSQLiteProvider();
        }
    }
}
