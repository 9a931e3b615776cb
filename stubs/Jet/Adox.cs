// Stand-in for ADOX (ADO Extensions COM interop) Catalog.Create: makes the new, empty database
// file that the Jet stand-in (System.Data.OleDb here) opens as SQLite.
namespace ADOX
{
	using System.Data.OleDb;
	using System.IO;

	public class Catalog
	{
		public void Create(string ConnectString)
		{
			string path = JetEngine.FilePath(ConnectString);
			if (File.Exists(path)) throw new JetException("Database already exists.");
			JetEngine.Forget(path);
			Mono.Data.Sqlite.SqliteConnection.CreateFile(path);
		}
	}

	public class CatalogClass : Catalog { }
}
