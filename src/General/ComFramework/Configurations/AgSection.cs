namespace Milavel.General.ComFramework.Configurations {
    using System;


    //===========================================================================
    // 클래스 : 섹션(Section)
    //===========================================================================
    public abstract class AgSection : IgSection {

        // protected 생성자
        protected AgSection() {
            // Sections read and write through an owner configuration passed to Load and Save, so
            // they hold no file of their own.
            this.InitializeInstance();
        }

        // protected 생성자
        protected AgSection(AgSection source) {
            this.CloneInstance(source);
        }

        // public 소멸자
        ~AgSection() {
        }

        //=======================================================================
        // (ICloneable 멤버)
        //=======================================================================

        // public 메서드 - 자신의 복사본을 만들어서 반환함
        public abstract object Clone();

        //=======================================================================
        // (IgSection 멤버)
        //=======================================================================

        // public 메서드 - 전송받은 설정으로부터 설정을 얻어옴
        public virtual void Load(IgConfiguration ownerConfiguration) {
        }

        // public 메서드 - 전송받은 설정에 설정을 저장함
        public virtual void Save(IgConfiguration ownerConfiguration) {
        }

        //=======================================================================
        // (AgSection 멤버)
        //=======================================================================

        // private 메서드 - 인스턴스 초기화 함수
        private void InitializeInstance() {
        }

        // private 메서드 - 인스턴스 복제 함수
        private void CloneInstance(AgSection source) {
        }
    }
}
