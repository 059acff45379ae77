/*
 * Exposes one shared manager through Global, created on first access. The public constructor still
 * allows separate managers that keep their own entries.
 */
namespace Milavel.General.ComFramework.Configurations {

    //===========================================================================
    // 클래스 : 설정 관리자
    //===========================================================================
    public sealed class CgConfigurationManager : AgConfigurationManager {
        private static object                          __syncRoot = new object();
        /// <summary>
        /// Volatile, so a thread that reads a non-null reference outside the lock also sees a fully
        /// constructed manager.
        /// </summary>
        private static volatile IgConfigurationManager __manager;

        // public 속성 - 설정 관리자를 반환함
        public static IgConfigurationManager Global {
            get {
                // The fast path skips the lock once the manager exists.
                if ( __manager == null ) {
                    lock ( __syncRoot ) {
                        // Checked again under the lock because another thread may have created the
                        // manager after the first check; without this, two managers could be made.
                        if ( __manager == null ) {
                            __manager = new CgConfigurationManager();
                        }
                    }
                }
                return __manager;
            }
        }

        // public 생성자
        public CgConfigurationManager() : base() {
            this.InitializeInstance();
        }

        // public 소멸자
        ~CgConfigurationManager() {
        }

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }
    }
}
