// Stand-in for System.Data.SqlServerCe (SQL Server Compact; not served by any registry here):
// the connection, command, parameter, data adapter and exception that CgSqlServerCompactProvider
// and CgDbUtil use. The database is a single file, as with SQL Server Compact; the work is handed
// on to the SQLite stand-in (Mono.Data.Sqlite). Also the two internal helpers that the
// first commit's WeakReferenceCache.cs calls.
using System;
using System.Security;
using Finisar.SQLite;

namespace System.Data.SqlServerCe
{
    /// <summary>A connection to a database file ("Data Source=...").</summary>
    public class SqlCeConnection : SQLiteConnection
    {
    }

    /// <summary>An SQL statement.</summary>
    public class SqlCeCommand : SQLiteCommand
    {
    }

    /// <summary>A named parameter of a command.</summary>
    public class SqlCeParameter : SQLiteParameter
    {
    }

    /// <summary>Fills data sets through its select command.</summary>
    public class SqlCeDataAdapter : SQLiteDataAdapter
    {
        public SqlCeDataAdapter(SqlCeCommand command)
            : base(command)
        {
        }
    }

    /// <summary>An error reported by the database.</summary>
    public class SqlCeException : SQLiteException
    {
        public SqlCeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>Helpers of the provider's internals.</summary>
    internal static class ADP
    {
        /// <summary>A reference that is set and whose object has not been collected.</summary>
        internal static bool IsAlive(WeakReference reference)
        {
            return reference != null && reference.IsAlive;
        }
    }

    /// <summary>Refuses to load the provider where it has been switched off.</summary>
    internal static class KillBitHelper
    {
        /// <summary>The environment variable that switches the provider off when set to 1.</summary>
        internal const string KILL_BIT = "SQLSERVERCE_KILLBIT";

        internal static void ThrowIfKillBitIsSet()
        {
            if (Environment.GetEnvironmentVariable(KILL_BIT) == "1")
            {
                throw new SecurityException("SQL Server Compact is switched off on this machine.");
            }
        }
    }
}
