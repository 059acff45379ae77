// Stand-in for Finisar.SQLite (not served by any registry here): the connection, command,
// parameter, data adapter and exception that CgSQLiteProvider and CgDbUtil use. Each wraps the
// sealed classes of Mono.Data.Sqlite, which does the real work on the system libsqlite3.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Finisar.SQLite
{
    /// <summary>A connection to an SQLite database file ("Data Source=...").</summary>
    public class SQLiteConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            try { Inner.Open(); }
            catch (SqliteException e) { throw new SQLiteException(e.Message, e); }
        }

        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = this;
            return command;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>An SQL statement; its parameters are handed to SQLite when it runs.</summary>
    public class SQLiteCommand : DbCommand
    {
        private readonly SqliteCommand _inner = new SqliteCommand();
        private readonly SQLiteParameterCollection _parameters = new SQLiteParameterCollection();
        private SQLiteConnection _connection;

        public override string CommandText { get { return _inner.CommandText; } set { _inner.CommandText = value; } }
        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (SQLiteConnection)value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return _inner.Transaction; }
            set { _inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel() { _inner.Cancel(); }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() { return new SQLiteParameter(); }

        public override int ExecuteNonQuery()
        {
            return Run(() => _inner.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Run(() => _inner.ExecuteScalar());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(() => (DbDataReader)_inner.ExecuteReader(behavior));
        }

        private T Run<T>(Func<T> execute)
        {
            _inner.Parameters.Clear();
            foreach (DbParameter parameter in _parameters)
            {
                SqliteParameter item = new SqliteParameter(parameter.ParameterName, parameter.DbType);
                item.Value = parameter.Value;
                _inner.Parameters.Add(item);
            }
            try { return execute(); }
            catch (SqliteException e) { throw new SQLiteException(e.Message, e); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A named parameter of a command.</summary>
    public class SQLiteParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType() { DbType = DbType.String; }
    }

    /// <summary>The parameters of a command, in the order they were added.</summary>
    public class SQLiteParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> _items = new List<DbParameter>();

        public override int Count { get { return _items.Count; } }
        public override object SyncRoot { get { return _items; } }

        public override int Add(object value) { _items.Add((DbParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public override int IndexOf(object value) { return _items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return _items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { _items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { _items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }

        protected override DbParameter GetParameter(int index) { return _items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return _items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = value; }
    }

    /// <summary>Fills data sets through its select command.</summary>
    public class SQLiteDataAdapter : DbDataAdapter
    {
        public SQLiteDataAdapter(SQLiteCommand command)
        {
            SelectCommand = command;
        }
    }

    /// <summary>An error reported by SQLite.</summary>
    public class SQLiteException : DbException
    {
        public SQLiteException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
