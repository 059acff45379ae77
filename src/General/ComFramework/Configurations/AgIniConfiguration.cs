namespace Milavel.General.ComFramework.Configurations {
    using System.Runtime.InteropServices;
    using System.Text;

    //===========================================================================
    // 클래스 : INI 설정
    //===========================================================================
    public abstract class AgIniConfiguration : AgConfiguration, IgIniConfiguration {
        // protected 생성자
        protected AgIniConfiguration(string path) : this(path, Encoding.Default) {
        }

        // protected 생성자
        protected AgIniConfiguration(string path, Encoding encode) : base(path, encode) {
            this.InitializeInstance();
        }

        // protected 생성자
        protected AgIniConfiguration(AgIniConfiguration source) : base(source) {
            this.CloneInstance(source);
        }

        // protected 소멸자
        ~AgIniConfiguration() {
            this.Dispose(false);
        }

        // protected 메서드 - 해제 가능 객체를 해제함
        protected override void DisposeCore(bool disposing) {
            if ( disposing ) {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        //=======================================================================
        // (IgConfiguration 멤버)
        //=======================================================================

        // public 메서드 - 설정 파일로부터 설정을 읽어옴
        public sealed override bool Load() {
            // INI values go straight to the file on each get and set, so there is nothing to load
            // or save as a whole.
            return true;
        }

        // public 메서드 - 설정 파일에 설정을 기록함
        public sealed override bool Save() {
            return true;
        }

        // public 메서드 - 설정 파일의 정보를 반환함
        public sealed override string GetValue(string section, string key, string def) {
            // Values longer than 255 characters are cut short, because the buffer holds 256
            // including the terminator.
            StringBuilder temp = new StringBuilder(256);
            uint          read = Win32.GetPrivateProfileString(section, key, def, temp, (uint)temp.Capacity, this.Path);
            return temp.ToString();
        }

        // public 메서드 - 설정 파일에 정보를 저장함
        public sealed override bool SetValue(string section, string key, string value) {
            uint write = Win32.WritePrivateProfileString(section, key, value, this.Path);
            // The API returns nonzero on success.
            return (write != 0);
        }

        //=======================================================================
        // (AgIniConfiguration 멤버)
        //=======================================================================

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }

        // private 메서드 - 인스턴스 복제 함수
        private void CloneInstance(AgIniConfiguration source) {
        }

        // private 메서드 - 인스턴스 종료 함수
        private void TerminateInstance() {
        }

        //=======================================================================
        // (Win32 클래스)
        //=======================================================================
        private static class Win32 {
            // dll - 설정 파일의 정보를 확인하는 함수
            [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
            public static extern uint GetPrivateProfileString(string lpApplicationName, string lpEntryName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

            // dll - 설정 파일에 정보를 저장하는 함수
            [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
            public static extern uint WritePrivateProfileString(string lpApplicationName, string lpEntryName, string lpEntryString, string lpFileName);
        }
    }
}
