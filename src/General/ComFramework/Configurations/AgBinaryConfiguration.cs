namespace Milavel.General.ComFramework.Configurations {
    using System.Text;

    using Milavel.General.ComFramework.Files.Binaries;
    using Milavel.General.ComFramework.Utils;


    //===========================================================================
    // 클래스 : 이진 설정
    //===========================================================================
    public abstract class AgBinaryConfiguration : AgConfiguration, IgBinaryConfiguration {
        private IgBinaryReader _binaryReader;
        private IgBinaryWriter _binaryWriter;

        // protected 생성자
        protected AgBinaryConfiguration(string path) : this(path, Encoding.Default) {
        }

        // protected 생성자
        protected AgBinaryConfiguration(string path, Encoding encode) : base(path, encode) {
            // The reader and writer are both opened on the same path and encoding as soon as the
            // object is built.
            this.InitializeInstance();
        }

        // protected 생성자
        protected AgBinaryConfiguration(AgBinaryConfiguration source) : base(source) {
            // The copy makes its own reader and writer on the copied path, sharing no stream with
            // the source.
            this.CloneInstance(source);
        }

        // public 소멸자
        ~AgBinaryConfiguration() {
            // Finalizer path: disposing is false, so the reader and writer are not touched here.
            this.Dispose(false);
        }

        // protected 메서드 - 해제 가능 객체를 해제함
        protected override void DisposeCore(bool disposing) {
            if ( disposing ) {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        // protected 속성 - 설정 파일 리더를 반환함
        protected IgBinaryReader BinaryReader {
            get { return _binaryReader; }
        }

        // protected 속성 - 설정 파일 라이터를 반환함
        protected IgBinaryWriter BinaryWriter {
            get { return _binaryWriter; }
        }

        //=======================================================================
        // (IgConfiguration 멤버)
        //=======================================================================

        // public 메서드 - 설정 파일의 정보를 반환함 (사용 불가)
        public sealed override string GetValue(string section, string key, string def) {
            // Binary settings have no section/key access, so string get and set always throw. The
            // numeric overloads reach this method too.
            string name = "GetValue(string, string, string)";
            throw CgDebugUtil.ThrowUnsupported(this, name);
        }
        
        // public 메서드 - 설정 파일에 정보를 저장함 (사용 불가)
        public sealed override bool SetValue(string section, string key, string value) {
            string name = "SetValue(string, string, string)";
            throw CgDebugUtil.ThrowUnsupported(this, name);
        }

        //=======================================================================
        // (AgBinaryConfiguration 멤버)
        //=======================================================================

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
            _binaryReader = this.CreateBinaryReader();
            _binaryWriter = this.CreateBinaryWriter();
        }

        // private 메서드 - 인스턴스 복제 함수
        private void CloneInstance(AgBinaryConfiguration source) {
            _binaryReader = this.CreateBinaryReader();
            _binaryWriter = this.CreateBinaryWriter();
        }

        // private 메서드 - 인스턴스 종료 함수
        private void TerminateInstance() {
            this.DisposeBinaryReader();
            this.DisposeBinaryWriter();
        }

        // private 메서드 - 설정 파일 리더를 만들어서 반환함
        private IgBinaryReader CreateBinaryReader() {
            return new CgBinaryReader(this.Path, this.Encode);
        }

        // private 메서드 - 설정 파일 라이터를 만들어서 반환함
        private IgBinaryWriter CreateBinaryWriter() {
            return new CgBinaryWriter(base.Path, base.Encode);
        }

        // private 메서드 - 설정 파일 리더를 해제함
        private void DisposeBinaryReader() {
            if ( CgInstanceUtil.IsAlived(_binaryReader) ) {
                _binaryReader.Close();
                _binaryReader.Dispose();
            }
            _binaryReader = null;
        }

        // private 메서드 - 설정 파일 라이터를 해제함
        private void DisposeBinaryWriter() {
            if ( CgInstanceUtil.IsAlived(_binaryWriter) ) {
                _binaryWriter.Close();
                _binaryWriter.Dispose();
            }
            _binaryWriter = null;
        }
    }
}
