namespace Milavel.General.ComFramework.Configurations {
    using System.Text;

    using Milavel.General.ComFramework.Files.Xmls;
    using Milavel.General.ComFramework.Utils;


    //===========================================================================
    // 클래스 : XML 설정
    //===========================================================================
    //-------------------------------------------------------------- 
    //  <?xml version="1.0" encoding="utf-8" ?>  
    //  <Configuration>  
    //   <Window>  
    //    <Item key="visible" value="True" />  
    //    <Item key="minimized" value="False" />  
    //    <Item key="maximized" value="False" />  
    //    <Item key="left" value="5" />  
    //    <Item key="top" value="5" />  
    //    <Item key="width" value="500" />  
    //    <Item key="height" value="300" />  
    //   </Window>  
    //   <Statistics>  
    //    <Item key="debugCount" value="0" />  
    //    <Item key="beginTime" value="" />  
    //    <Item key="endTime" value="" />  
    //   </Statistics>  
    //  </Configuration>  
    //-------------------------------------------------------------- 
    public abstract class AgXmlConfiguration : AgConfiguration, IgXmlConfiguration {
        private const string _ROOT           = "Configuration";
        private const string _ITEM           = "Item";
        private const string _KEY            = "key";
        private const string _VALUE          = "value";
        private const string _XPATH_FORMAT_VALUE = "/" + _ROOT + "/{0}/" + _ITEM + "[@" + _KEY + "='{1}']/@" + _VALUE;

        private IgXmlOperator _xmlOperator;
        private IgXmlWriter   _xmlWriter;

        // protected 생성자
        protected AgXmlConfiguration(string path) : this(path, Encoding.Default) {
        }

        // protected 생성자
        protected AgXmlConfiguration(string path, Encoding encode) : base(path, encode) {
            this.InitializeInstance();
        }

        // protected 생성자
        protected AgXmlConfiguration(AgXmlConfiguration source) : base(source) {
            this.CloneInstance(source);
        }

        // protected 소멸자
        ~AgXmlConfiguration() {
            this.Dispose(false);
        }

        // protected 메서드 - 해제 가능 객체를 해제함
        protected override void DisposeCore(bool disposing) {
            if ( disposing ) {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        // protected 속성 - 설정 파일 오퍼레이터를 반환함
        protected IgXmlOperator XmlOperator {
            get { return _xmlOperator; }
        }

        // protected 속성 - 설정 파일 라이터를 반환함
        protected IgXmlWriter XmlWriter {
            get { return _xmlWriter; }
        }

        //=======================================================================
        // (AgXmlConfiguration 멤버)
        //=======================================================================

        // public 메서드 - 루트 요소를 시작함
        public void WriteStartRoot() {
            // Writing must follow root start, sections, items, then root end. Each section start
            // needs a matching end.
            _xmlWriter.WriteStartRoot(_ROOT);
        }

        // public 메서드 - 루트 요소를 종료함
        public void WriteEndRoot() {
            _xmlWriter.WriteEndRoot();
        }

        // public 메서드 - 섹션 요소를 시작함
        public void WriteStartSection(string section) {
            _xmlWriter.WriteStartElement(section);
        }

        // public 메서드 - 섹션 요소를 종료함
        public void WriteEndSection() {
            _xmlWriter.WriteEndElement();
        }

        // public 메서드 - 항목 요소를 기록함
        public void WriteItem(string key, int value) {
            this.WriteItem(key, CgConvertUtil.ToString(value));
        }

        // public 메서드 - 항목 요소를 기록함
        public void WriteItem(string key, uint value) {
            this.WriteItem(key, CgConvertUtil.ToString(value));
        }

        // public 메서드 - 항목 요소를 기록함
        public void WriteItem(string key, long value) {
            this.WriteItem(key, CgConvertUtil.ToString(value));
        }

        // public 메서드 - 항목 요소를 기록함
        public void WriteItem(string key, double value) {
            this.WriteItem(key, CgConvertUtil.ToString(value));
        }

        // public 메서드 - 항목 요소를 기록함
        public void WriteItem(string key, bool value) {
            this.WriteItem(key, CgConvertUtil.ToString(value));
        }

        // public 메서드 - 항목 요소를 기록함
        public void WriteItem(string key, string value) {
            // Each item is written as <Item key=".." value=".."/> so that GetValue's XPath can
            // find it.
            _xmlWriter.WriteElement(_ITEM, _KEY, key, _VALUE, value);
        }

        //=======================================================================
        // (IgConfiguration 멤버)
        //=======================================================================

        // public 메서드 - 설정 파일의 정보를 반환함
        public sealed override string GetValue(string section, string key, string def) {
            string xpath = string.Format(_XPATH_FORMAT_VALUE, section, key);
            // The default is returned when the XPath finds no match.
            return _xmlOperator.GetValue(xpath, def);
        }

        // public 메서드 - 설정 파일에 정보를 저장함
        public sealed override bool SetValue(string section, string key, string value) {
            string xpath = string.Format(_XPATH_FORMAT_VALUE, section, key);
            return _xmlOperator.SetValue(xpath, value);
        }

        //=======================================================================
        // (AgXmlConfiguration 멤버)
        //=======================================================================

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
            _xmlOperator = this.CreateXmlOperator();
            // The operator and writer each open the same path.
            _xmlWriter   = this.CreateXmlWriter();
        }

        // private 메서드 - 인스턴스 복제 함수
        private void CloneInstance(AgXmlConfiguration source) {
            _xmlOperator = this.CreateXmlOperator();
            _xmlWriter   = this.CreateXmlWriter();
        }

        // private 메서드 - 인스턴스 종료 함수
        private void TerminateInstance() {
            this.DisposeXmlOperator();
            this.DisposeXmlWriter();
        }

        // private 메서드 - 설정 파일 오퍼레이터를 만들어서 반환함
        private IgXmlOperator CreateXmlOperator() {
            return new CgXmlOperator(this.Path, this.Encode);
        }

        // private 메서드 - 설정 파일 라이터를 만들어서 반환함
        private IgXmlWriter CreateXmlWriter() {
            // base.Path and this.Path are the same property, since neither is overridden here.
            return new CgXmlWriter(base.Path, base.Encode);
        }

        // private 메서드 - 설정 파일 오퍼레이터를 해제함
        private void DisposeXmlOperator() {
            if ( CgInstanceUtil.IsAlived(_xmlOperator) ) {
                // Only the operator is disposed here. The writer is disposed separately.
                _xmlOperator.Dispose();
            }
            _xmlOperator = null;
        }

        // private 메서드 - 설정 파일 라이터를 해제함
        private void DisposeXmlWriter() {
            if ( CgInstanceUtil.IsAlived(_xmlWriter) ) {
                _xmlWriter.Dispose();
            }
            _xmlWriter = null;
        }
    }
}
