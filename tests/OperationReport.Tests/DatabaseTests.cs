using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Databases;
using Milavel.Solution.Common.Framework.Applications.Controllers;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Persistence.Utils;
using Xunit;

namespace OperationReport.Tests
{
    /// <summary>
    /// The framework's database access: the connector opens the default kind with the default
    /// connection string, the accessor runs statements through that kind's provider.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>The server tests/run starts on this machine.</summary>
        private static readonly string PG = Environment.GetEnvironmentVariable("OPERATIONREPORT_PG")
            ?? "Host=localhost;Port=55432;Username=postgres;Database=postgres";

        public DatabaseTests()
        {
            TestSupport.Init();
        }

        /// <summary>
        /// Creates a table, inserts a row with parameters, reads it back through the data
        /// adapter, and returns what inserting the same key again threw.
        /// </summary>
        private static Exception RoundTrip(EgDbKind kind, string connection)
        {
            // These defaults are static. The connector opens whatever kind they name, so they must
            // be set before it is built, and they stay set for later tests.
            AgDbProviderFactory.DefaultDbKind = kind;
            AgDbProvider.DefaultConnectionString = connection;
            // A fresh table name on every run keeps reruns against the same server from colliding.
            string table = "t_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var cnc = new CgDbConnector())
            {
                IDbConnection cnn = cnc.Open();
                Assert.True(cnc.IsOpened);
                Assert.Equal(kind, CgDbUtil.GetDbKind(cnn));
                using (var acc = new CgDbAccessor(cnn))
                {
                    acc.ExecuteNonQuery("CREATE TABLE " + table + " (id INTEGER PRIMARY KEY, name VARCHAR(20))");
                    var parameters = new List<KeyValuePair<string, object>>();
                    // Both the insert and the select take this same list, though the select's text
                    // uses only @id.
                    CcDbUtil.AddParameter(ref parameters, "@id", 7);
                    CcDbUtil.AddParameter(ref parameters, "@name", "山田");
                    string insert = "INSERT INTO " + table + " (id, name) VALUES (@id, @name)";
                    Assert.Equal(1, acc.ExecuteNonQuery(insert, parameters));

                    DataTable rows = acc.ExecuteQuery("SELECT id, name FROM " + table + " WHERE id = @id", parameters);
                    Assert.Equal(1, rows.Rows.Count);
                    Assert.Equal("山田", rows.Rows[0]["name"]);
                    Assert.Equal(1L, Convert.ToInt64(acc.ExecuteScalar("SELECT COUNT(*) FROM " + table)));

                    // Inserting id 7 again breaks the primary key. The exception is returned so
                    // that each caller decides what to check on it.
                    return Record.Exception(() => acc.ExecuteNonQuery(insert, parameters));
                }
            }
        }

        [Fact]
        public void PostgreSqlRoundTripAndUniqueViolation()
        {
            Exception duplicate = RoundTrip(EgDbKind.PostgreSql, PG);
            Assert.NotNull(duplicate);
            Assert.True(CgDbUtil.IsDuplicationException(duplicate));
        }

        [Fact]
        public void SQLiteAndSqlServerCompactRoundTripThroughTheirStandIns()
        {
            string folder = Recordings.NewFolder();
            // For these kinds only that a second insert throws is checked; IsDuplicationException
            // is checked for PostgreSql alone.
            Assert.NotNull(RoundTrip(EgDbKind.SqLite, "Data Source=" + Path.Combine(folder, "test.db")));
            Assert.NotNull(RoundTrip(EgDbKind.SqlServerCompact, "Data Source=" + Path.Combine(folder, "test.sdf")));
            Assert.True(File.Exists(Path.Combine(folder, "test.db")));
            Assert.True(File.Exists(Path.Combine(folder, "test.sdf")));
        }

        /// <summary>The kind and connection come from Common.config, as the program's start registers them.</summary>
        private static bool CanConnectWith(string kind, string connection)
        {
            // The file must exist before Load. The finally block deletes it and loads again, so
            // later tests see no database section.
            Directory.CreateDirectory(Path.GetDirectoryName(CcConstUtil.COMMON_CONFIGURATION_PATH));
            File.WriteAllText(CcConstUtil.COMMON_CONFIGURATION_PATH,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Configuration><DatabaseSection>"
                + "<Item key=\"Kind\" value=\"" + kind + "\" /><Item key=\"Connection\" value=\"" + connection + "\" />"
                + "</DatabaseSection></Configuration>");
            try
            {
                CgConfigurationManager.Global.Load("COMMON_CONFIGURATION_KEY");
                new CcRegister().RegistDatabase();
                return CcDbUtil.CanConnect;
            }
            finally
            {
                File.Delete(CcConstUtil.COMMON_CONFIGURATION_PATH);
                CgConfigurationManager.Global.Load("COMMON_CONFIGURATION_KEY");
            }
        }

        [Fact]
        public void CanConnectFollowsTheConfiguredDatabase()
        {
            Assert.True(CanConnectWith("PostgreSql", PG));
            // Port 1 refuses the connection, and Timeout=3 keeps the failing attempt short.
            Assert.False(CanConnectWith("PostgreSql", "Host=localhost;Port=1;Username=postgres;Timeout=3"));
        }
    }
}
