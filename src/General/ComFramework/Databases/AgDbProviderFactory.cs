namespace Milavel.General.ComFramework.Databases {
    using System;


    // 클래스 : DB 제공자 생성기 (추상)
    public abstract class AgDbProviderFactory : IgDbProviderFactory {

        // public 정적 속성 - 기본 DB 종류 (CcRegister 가 설정함)
        public static EgDbKind DefaultDbKind { get; set; }

        // public 정적 메서드 - DB 종류에 맞는 제공자 생성기를 반환함
        public static IgDbProviderFactory GetFactory(EgDbKind kind) {
            switch (kind) {
                case EgDbKind.SqlServer:
                    return new CgSqlServerProviderFactory();
                case EgDbKind.SqlServerCompact:
                    return new CgSqlServerCompactProviderFactory();
                case EgDbKind.OleDb:
                    return new CgOleDbProviderFactory();
                case EgDbKind.SqLite:
                    return new CgSQLiteProviderFactory();
                case EgDbKind.PostgreSql:
                    return new CgPostgreSqlProviderFactory();
                default:
                    throw new ArgumentOutOfRangeException("kind");
            }
        }

        // protected 생성자
        protected AgDbProviderFactory() {
        }

        // public 속성 - 제공자 (읽을 때마다 새로 만듦)
        public IgDbProvider Provider {
            get { return Create(); }
        }

        // protected 메서드 - 제공자 객체를 만들어서 반환함
        protected abstract IgDbProvider Create();
    }
}
