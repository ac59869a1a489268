using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PROJETO.Tests
{
	/// <summary>
	/// Lays each database afresh from its schema script in a folder of its own for each test.
	/// </summary>
	public abstract class Databases
	{
		/// <summary>
		/// Outside a web host, System.Web swaps in a configuration system that finds no Web.config:
		/// the test assembly's own configuration is put back.
		/// </summary>
		static Databases()
		{
			FieldInfo System = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
			object Own = System.GetValue(null);
			RuntimeHelpers.RunClassConstructor(typeof(HttpRuntime).TypeHandle);
			System.SetValue(null, Own);
		}

		protected Databases()
		{
			HttpContext.Current = null;
			string Folder = Path.Combine(Path.GetTempPath(), "projeto-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			AppDomain.CurrentDomain.SetData("DataDirectory", Folder + Path.DirectorySeparatorChar);
			foreach (string Name in new[] { "bririvik_castelo", "norlario", "galvorix" })
				Execute(Name, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Name + ".sql")));
		}

		protected static object Execute(string DataBaseName, string Sql)
		{
			string File = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), DataBaseName + ".db");
			using (SqliteConnection Connection = new SqliteConnection("Data Source=" + File))
			{
				Connection.Open();
				using (SqliteCommand Command = new SqliteCommand(Sql, Connection))
					return Command.ExecuteScalar();
			}
		}
	}
}
