// Tests of the SQL Server stand-in (stubs/SqlServerStandIn) through Mono's own SqlClient, with the
// statement forms this project's code sends. The stand-in must already be listening on the port in
// SQLSTANDIN_PORT (default 14330).
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace oXRecepcija.Tests
{
    public sealed class StandInDatabase : IDisposable
    {
        public readonly string Name = "StandInTest" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public static string ConnectionString(string db) =>
            "data source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330")
            + ";initial catalog=" + db + ";Persist Security Info=True;User ID=sa;Password=x";

        public StandInDatabase() { using (var c = Open("master")) Exec(c, "CREATE DATABASE [" + Name + "]"); }

        public static SqlConnection Open(string db) { var c = new SqlConnection(ConnectionString(db)); c.Open(); return c; }

        public static int Exec(SqlConnection c, string sql, params object[] nameValues)
        {
            using (var cmd = Command(c, sql, nameValues)) return cmd.ExecuteNonQuery();
        }

        public static SqlCommand Command(SqlConnection c, string sql, params object[] nameValues)
        {
            var cmd = new SqlCommand(sql, c);
            for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            return cmd;
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            using (var c = Open("master")) Exec(c, "DROP DATABASE [" + Name + "]");
        }
    }

    public class SqlServerStandInTests : IClassFixture<StandInDatabase>
    {
        readonly StandInDatabase db;
        public SqlServerStandInTests(StandInDatabase db) { this.db = db; }

        SqlConnection Open() => StandInDatabase.Open(db.Name);
        static int Exec(SqlConnection c, string sql, params object[] p) => StandInDatabase.Exec(c, sql, p);
        static SqlCommand Cmd(SqlConnection c, string sql, params object[] p) => StandInDatabase.Command(c, sql, p);

        [Fact]
        public void MissingDatabaseFailsWith4060()
        {
            var c = new SqlConnection(StandInDatabase.ConnectionString("NoSuchYear1999") + ";Pooling=false;ConnectRetryCount=0");
            var e = Assert.Throws<SqlException>(() => c.Open());
            Assert.Equal(4060, e.Number);
        }

        [Fact]
        public void CreatedDatabaseIsListedInSysdatabases()
        {
            using (var c = StandInDatabase.Open("master"))
            using (var r = Cmd(c, "SELECT name FROM sysdatabases ORDER BY name").ExecuteReader())
            {
                bool found = false, master = false;
                while (r.Read()) { found |= r.GetString(0) == db.Name; master |= r.GetString(0) == "master"; }
                Assert.True(found && master);
            }
        }

        [Fact]
        public void ParameterisedStatementsKeepTypes()
        {
            using (var c = Open())
            {
                Exec(c, "CREATE TABLE [dbo].[tblT1] ([ID] [int] IDENTITY (1, 1) NOT NULL, [Sifra] [nvarchar] (10) NOT NULL, [Cena] [decimal](18, 2) NULL, " +
                        "[Datum] [datetime] NULL, [Aktivna] [bit] NULL, [Kurs] [float] NULL, [Red] [smallint] NULL, CONSTRAINT [PK_tblT1] PRIMARY KEY ([Sifra]))");
                var when = new DateTime(2026, 3, 4, 5, 6, 7);
                Assert.Equal(1, Exec(c, "INSERT INTO tblT1 (Sifra, Cena, Datum, Aktivna, Kurs, Red) VALUES (@s, @c, @d, @a, @k, @r)",
                    "@s", "Соба", "@c", 12.345m, "@d", when, "@a", true, "@k", 61.5, "@r", (short)3));
                Assert.Equal(1m, Convert.ToDecimal(Cmd(c, "SELECT @@IDENTITY").ExecuteScalar()));
                using (var r = Cmd(c, "SELECT * FROM tblT1 WHERE UPPER(Sifra) = @s", "@s", "СОБА").ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1, r.GetInt32(0));
                    Assert.Equal("Соба", r.GetString(1));
                    Assert.Equal(12.35m, r.GetDecimal(2));
                    Assert.Equal(when, r.GetDateTime(3));
                    Assert.True(r.GetBoolean(4));
                    Assert.Equal(61.5, r.GetDouble(5));
                    Assert.Equal((short)3, r.GetInt16(6));
                }
                Assert.Equal(1, Exec(c, "UPDATE tblT1 SET Cena = @c, Datum = @d WHERE Sifra = @s", "@c", null, "@d", null, "@s", "соба"));
                Assert.Equal(DBNull.Value, Cmd(c, "SELECT Cena FROM tblT1").ExecuteScalar());
                Assert.Equal(1, Exec(c, "DELETE FROM tblT1 WHERE Sifra LIKE @p + '%'", "@p", "со"));
                Assert.Equal(0, (int)Cmd(c, "SELECT COUNT(*) FROM tblT1").ExecuteScalar());
            }
        }

        [Fact]
        public void IfElseUpsertAndConditionalSelect()
        {
            using (var c = Open())
            {
                Exec(c, "IF NOT EXISTS (SELECT * FROM sysobjects WHERE name = 'tblT2') CREATE TABLE tblT2 (ImeID nvarchar(50) NOT NULL PRIMARY KEY, Vrednost nvarchar(255) NULL)");
                const string upsert = "if (SELECT count (tblT2.ImeID) FROM tblT2 WHERE tblT2.ImeID = @id) = 0 INSERT INTO tblT2 (ImeID, Vrednost) VALUES (@id, @v) " +
                                      "ELSE BEGIN UPDATE tblT2 SET Vrednost = @v WHERE ImeID = @id END";
                Assert.Equal(1, Exec(c, upsert, "@id", "A", "@v", "1"));
                Assert.Equal(1, Exec(c, upsert, "@id", "a", "@v", "2"));
                const string read = "if (SELECT count(*) FROM tblT2 WHERE ImeID = @id) = 0 SELECT 'none' else SELECT TOP 1 ImeID + '=' + ISNULL(Vrednost, '') FROM dbo.tblT2 WHERE ImeID = @id";
                Assert.Equal("A=2", Cmd(c, read, "@id", "A").ExecuteScalar());
                Assert.Equal("none", Cmd(c, read, "@id", "B").ExecuteScalar());
            }
        }

        [Fact]
        public void DataAdapterFillsAndCommandBuilderUpdates()
        {
            using (var c = Open())
            {
                Exec(c, "CREATE TABLE tblT3 (Kod nchar(3) NOT NULL CONSTRAINT PK_tblT3 PRIMARY KEY, Ime nvarchar(20) NULL, Iznos money NULL)");
                Exec(c, "INSERT INTO tblT3 VALUES ('A', N'Прв', 10)");
                var da = new SqlDataAdapter("SELECT Kod, Ime, Iznos FROM tblT3", c);
                var cb = new SqlCommandBuilder(da);
                var t = new DataTable();
                da.Fill(t);
                Assert.Equal("A  ", t.Rows[0]["Kod"]);
                Assert.Equal(typeof(decimal), t.Columns["Iznos"].DataType);
                t.Rows[0]["Ime"] = "Нов";
                t.Rows.Add("B", "Втор", 2.5m);
                Assert.Equal(2, da.Update(t));
                Assert.Equal(12.5m, Cmd(c, "SELECT SUM(Iznos) FROM tblT3").ExecuteScalar());
                Assert.Equal("Нов", Cmd(c, "SELECT Ime FROM tblT3 WHERE Kod = @k", "@k", "A").ExecuteScalar());
            }
        }

        [Fact]
        public void ErrorsCarrySqlServerNumbersAndTransactionsRollBack()
        {
            using (var c = Open())
            {
                Exec(c, "CREATE TABLE tblT4 (ID int NOT NULL PRIMARY KEY, Ime nvarchar(10) NULL)");
                Exec(c, "INSERT INTO tblT4 (ID, Ime) VALUES (1, 'x')");
                Assert.Equal(2627, Assert.Throws<SqlException>(() => Exec(c, "INSERT INTO tblT4 (ID) VALUES (1)")).Number);
                Assert.Equal(208, Assert.Throws<SqlException>(() => Exec(c, "SELECT * FROM tblNone")).Number);
                var tx = c.BeginTransaction();
                Assert.Equal(1, new SqlCommand("UPDATE tblT4 SET Ime = 'y'", c, tx).ExecuteNonQuery());
                tx.Rollback();
                Assert.Equal("x", Cmd(c, "SELECT Ime FROM tblT4 WHERE ID = 1").ExecuteScalar());
            }
        }

        [Fact]
        public void BackupToDeviceAndRestoreFromDisk()
        {
            var dir = Path.Combine(Path.GetTempPath(), db.Name);
            Directory.CreateDirectory(dir);
            using (var c = Open())
            {
                Exec(c, "CREATE TABLE tblT5 (ID int NOT NULL)");
                Exec(c, "INSERT INTO tblT5 VALUES (7)");
                // as CArchiveDataBase does it: a dump device in master, then BACKUP with parameters
                c.ChangeDatabase("master");
                string device = db.Name + "_DEVICE", file = dir + "\\" + db.Name + "_BACKUP.bak";
                Exec(c, "USE master if EXISTS (SELECT name FROM master..sysdevices WHERE name=@dev) EXEC sp_dropdevice @dev EXEC sp_addumpdevice 'disk', @dev, @path",
                    "@dev", device, "@path", file);
                Exec(c, "BACKUP DATABASE @db TO @dev", "@db", db.Name, "@dev", device);
                Assert.True(File.Exists(file.Replace('\\', '/')));
                var e = Assert.Throws<SqlException>(() => Exec(c, "BACKUP DATABASE [" + db.Name + "] TO DISK = N'" + dir + "/missing/x.bak'"));
                Assert.Equal(3201, e.Number);
                Exec(c, "EXEC sp_dropdevice @dev", "@dev", device);

                c.ChangeDatabase(db.Name);
                Exec(c, "DELETE FROM tblT5");
                c.ChangeDatabase("master");
                Exec(c, "RESTORE DATABASE [" + db.Name + "] FROM DISK = N'" + file + "' WITH REPLACE");
                c.ChangeDatabase(db.Name);
                Assert.Equal(7, (int)Cmd(c, "SELECT ID FROM tblT5").ExecuteScalar());
            }
            Directory.Delete(dir, true);
        }
    }
}
