namespace Milavel.General.ComFramework.Configurations {
    using System.Collections.Generic;

    //===========================================================================
    // 클래스 : 설정 관리자
    //===========================================================================
    public abstract class AgConfigurationManager : IgConfigurationManager {
        private Dictionary<string, IgConfiguration> _configurations;

        // protected 생성자
        protected AgConfigurationManager() : base() {
            this.InitializeInstance();
        }

        // public 소멸자
        ~AgConfigurationManager() {
        }

        //=======================================================================
        // (IgConfigurationManager 멤버)
        //=======================================================================

        // public 인덱서 - 설정을 반환함
        public IgConfiguration this[string key] {
            get {
                IgConfiguration configuration = null;
                // A missing key returns null rather than throwing.
                bool            isFind        = _configurations.TryGetValue(key, out configuration);
                return configuration;
            }
        }

        // public 속성 - 설정 경로 컬렉션을 반환함
        public List<KeyValuePair<string, string>> PathList {
            get {
                List<KeyValuePair<string, string>> collection = new List<KeyValuePair<string, string>>();
                foreach ( KeyValuePair<string, IgConfiguration> iter in _configurations ) {
                    // Throws if any stored configuration is null.
                    KeyValuePair<string, string> temp = new KeyValuePair<string, string>(iter.Key, iter.Value.Path);
                    collection.Add(temp);
                }
                return collection;
            }
        }

        // public 메서드 - 설정을 추가함
        public void Add(string key, IgConfiguration configuration) {
            // A duplicate key is ignored silently. The first configuration stays, and the caller
            // still owns the one passed in.
            if ( !_configurations.ContainsKey(key) ) {
                _configurations.Add(key, configuration);
            }
        }

        // public 메서드 - 설정을 제거함
        public void Remove(string key) {
            if ( _configurations.ContainsKey(key) ) {
                IgConfiguration configuration = _configurations[key];
                _configurations.Remove(key);
                // It is removed before being disposed, so the manager never holds a disposed
                // entry.
                configuration.Dispose();
            }
        }

        // public 메서드 - 관리 중인 모든 설정을 제거함
        public void RemoveAll() {
            foreach ( var iter in _configurations.Values ) {
                // Every entry is disposed before the clear, so entries must not be used elsewhere
                // afterwards.
                iter.Dispose();
            }
            _configurations.Clear();
        }

        // public 메서드 - 전송받은 키에 해당하는 설정 정보를 설정 파일에서 불러옴
        public bool Load(string key) {
            if ( _configurations.ContainsKey(key) ) {
                IgConfiguration configuration = _configurations[key];
                return configuration.Load();
            }
            // An unknown key counts as success.
            return true;
        }

        // public 메서드 - 관리 중인 모든 설정을 설정 파일에서 불러옴
        public void LoadAll() {
            foreach ( IgConfiguration iter in _configurations.Values ) {
                // Results are ignored, so one failed load does not stop the rest.
                iter.Load();
            }
        }

        // public 메서드 - 전송받은 키에 해당하는 설정 정보를 설정 파일에 기록함
        public bool Save(string key) {
            if ( _configurations.ContainsKey(key) ) {
                IgConfiguration configuration = _configurations[key];
                return configuration.Save();
            }
            return true;
        }

        // public 메서드 - 관리 중인 모든 설정을 설정 파일에 기록함
        public void SaveAll() {
            foreach ( IgConfiguration iter in _configurations.Values ) {
                // Save results are ignored as well.
                iter.Save();
            }
        }
        
        //=======================================================================
        // (AgConfigurationManager 멤버)
        //=======================================================================

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
            _configurations = new Dictionary<string, IgConfiguration>();
        }
    }
}
