class P { static void Main() { var c = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=:memory:"); c.Open(); System.Console.WriteLine(c.ServerVersion); } }
