namespace Milavel.General.ComFramework.Configurations {
    using System.Text;

    using Milavel.General.ComFramework.SubClasses.Systems;
    using Milavel.General.ComFramework.Utils;

    //===========================================================================
    // 클래스 : 설정
    //===========================================================================
    public abstract class AgConfiguration : AgDisposable, IgConfiguration {
        private string   _path;
        private Encoding _encode;

        // protected 생성자
        protected AgConfiguration(string path) : this(path, Encoding.Default) {
        }

        // protected 생성자
        protected AgConfiguration(string path, Encoding encode) : base() {
            // Path and encoding are stored as given. No check is made for null.
            this.InitializeInstance(path, encode);
        }

        // protected 생성자
        protected AgConfiguration(AgConfiguration source) : base() {
            // The copy shares the source's path and Encoding instance.
            this.CloneInstance(source);
        }

        // public 소멸자
        ~AgConfiguration() {
            this.Dispose(false);
        }

        // protected 메서드 - 해제 가능 객체를 해제함
        protected override void DisposeCore(bool disposing) {
            if ( disposing ) {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        // public 속성 - 설정 파일 경로를 반환함
        public string Path {
            get { return _path; }
        }

        // public 속성 - 설정 파일 코드 문자 집합 인코딩을 반환함
        public Encoding Encode {
            get { return _encode; }
        }

        //=======================================================================
        // (ICloneable 멤버)
        //=======================================================================

        // public 메서드 - 자신의 복사본을 만들어서 반환함
        public abstract object Clone();

        //=======================================================================
        // (IgConfiguration 멤버)
        //=======================================================================

        // public 메서드 - 설정 파일로부터 설정을 읽어옴
        public abstract bool Load();

        // public 메서드 - 설정 파일에 설정을 기록함
        public abstract bool Save();

        //=======================================================================
        // (IgGetValueHelper 멤버)
        //=======================================================================

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 '설정 파일'에서 찾아서 반환한다.
        public virtual int GetValue(string section, string key, int def) {
            // The default is turned to text and passed down, so a missing key comes back as the
            // default. Unparsable text also falls back to def.
            string strValue = this.GetValue(section, key, CgConvertUtil.ToString((object)def));
            return CgConvertUtil.ToInt(strValue, def);
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 '설정 파일'에서 찾아서 반환한다.
        public virtual uint GetValue(string section, string key, uint def) {
            string strValue = this.GetValue(section, key, CgConvertUtil.ToString((object)def));
            return CgConvertUtil.ToUInt(strValue, def);
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 '설정 파일'에서 찾아서 반환한다.
        public virtual long GetValue(string section, string key, long def) {
            string strValue = this.GetValue(section, key, CgConvertUtil.ToString((object)def));
            return CgConvertUtil.ToLong(strValue, def);
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 '설정 파일'에서 찾아서 반환한다.
        public virtual double GetValue(string section, string key, double def) {
            string strValue = this.GetValue(section, key, CgConvertUtil.ToString((object)def));
            return CgConvertUtil.ToDouble(strValue, def);
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 '설정 파일'에서 찾아서 반환한다.
        public virtual bool GetValue(string section, string key, bool def) {
            string strValue = this.GetValue(section, key, CgConvertUtil.ToString((object)def));
            return CgConvertUtil.ToBool(strValue, def);
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 '설정 파일'에서 찾아서 반환한다.
        public virtual string GetValue(string section, string key, string def) {
            // The base class stores nothing, so every key reads as the default until a subclass
            // overrides this.
            return def;
        }

        //=======================================================================
        // (IgSetValueHelper 멤버)
        //=======================================================================

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 정수로 전송받은 '설정 값'으로 '설정 파일'에 저장한다.
        public virtual bool SetValue(string section, string key, int value) {
            return this.SetValue(section, key, CgConvertUtil.ToString((object)value));
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 정수로 전송받은 '설정 값'으로 '설정 파일'에 저장한다.
        public virtual bool SetValue(string section, string key, long value) {
            return this.SetValue(section, key, CgConvertUtil.ToString((object)value));
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 논리값으로 전송받은 '설정 값'으로 '설정 파일'에 저장한다.
        public virtual bool SetValue(string section, string key, bool value) {
            return this.SetValue(section, key, CgConvertUtil.ToString((object)value));
        }

        // public 메서드 - 전송받은 '설정 섹션' 및 '설정 키'에 해당하는 값을 전송받은 '설정 값'으로 '설정 파일'에 저장한다.
        public virtual bool SetValue(string section, string key, string value) {
            // The base class keeps nothing yet reports success.
            return true;
        }

        //=======================================================================
        // (AgConfiguration 멤버)
        //=======================================================================

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance(string path, Encoding encode) {
            _path   = path;
            _encode = encode;
        }

        // private 메서드 - 인스턴스 복제 함수
        private void CloneInstance(AgConfiguration source) {
            _path   = source._path;
            _encode = source._encode;
        }

        // private 메서드 - 인스턴스 종료 함수
        private void TerminateInstance() {
            // After dispose, Path and Encode read as null.
            _path   = null;
            _encode = null;
        }
    }
}
