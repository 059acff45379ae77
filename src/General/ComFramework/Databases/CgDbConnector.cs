namespace Milavel.General.ComFramework.Databases {
    using System;
    using System.Data;

    using Milavel.General.ComFramework.SubClasses.Systems;
    using Milavel.General.ComFramework.Utils;


    // 클래스 : DB 연결자 (기본 DB 종류와 기본 연결 문자열로 연결을 엶)
    public class CgDbConnector : AgDisposable, IgDbConnector {

        private IDbConnection _connection;
        private IDbTransaction _transaction;

        // public 생성자
        public CgDbConnector() : base() {
        }

        // public 소멸자
        ~CgDbConnector() {
            this.Dispose(false);
        }

        // public 속성
        public bool IsOpened {
            get { return CgInstanceUtil.IsNotNull(_connection) && _connection.State == ConnectionState.Open; }
        }

        public IDbConnection Connection {
            get { return _connection; }
        }

        public bool IsTransacted {
            get { return CgInstanceUtil.IsNotNull(_transaction); }
        }

        public IDbTransaction Transaction {
            get { return _transaction; }
        }

        // public 메서드 - 기본 연결 문자열로 연결을 엶
        public IDbConnection Open() {
            return this.Open(AgDbProvider.DefaultConnectionString);
        }

        // public 메서드 - 기본 DB 종류의 연결을 엶
        public IDbConnection Open(string connectionString) {
            this.Close();
            IgDbProvider provider = AgDbProviderFactory.GetFactory(AgDbProviderFactory.DefaultDbKind).Provider;
            _connection = provider.CreateConnection();
            _connection.ConnectionString = connectionString;
            _connection.Open();
            return _connection;
        }

        // public 메서드 - 트랜잭션을 되돌리고 연결을 닫음
        public void Close() {
            if ( this.IsTransacted ) {
                this.Rollback();
            }
            if ( CgInstanceUtil.IsNotNull(_connection) ) {
                _connection.Dispose();
                _connection = null;
            }
        }

        // public 메서드 - 트랜잭션을 시작함
        public IDbTransaction BeginTransaction() {
            _transaction = _connection.BeginTransaction();
            return _transaction;
        }

        public IDbTransaction BeginTransaction(IsolationLevel isolationLevel) {
            _transaction = _connection.BeginTransaction(isolationLevel);
            return _transaction;
        }

        // public 메서드 - 트랜잭션을 확정함
        public void Commit() {
            _transaction.Commit();
            CgInstanceUtil.Dispose(ref _transaction);
        }

        // public 메서드 - 트랜잭션을 되돌림
        public void Rollback() {
            _transaction.Rollback();
            CgInstanceUtil.Dispose(ref _transaction);
        }

        // protected 메서드 - 연결을 닫음
        protected override void DisposeCore(bool disposing) {
            if ( disposing ) {
                this.Close();
            }
            base.DisposeCore(disposing);
        }
    }
}
