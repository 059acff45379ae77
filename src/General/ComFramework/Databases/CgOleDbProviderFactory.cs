namespace Milavel.General.ComFramework.Databases {
    using System.Data.OleDb;


    // 클래스 : OLEDB DB 제공자 생성기
    public class CgOleDbProviderFactory : AgDbProviderFactory {

        // public 생성자
        public CgOleDbProviderFactory() {
        }

        // public 소멸자
        ~CgOleDbProviderFactory() {
        }

        // protected 메서드 - 제공자 객체를 만들어서 반환함
        protected override IgDbProvider Create() {
            // Each call gives a new OLE DB provider, with no caching here.
            return new CgOleDbProvider();
        }
    }
}
