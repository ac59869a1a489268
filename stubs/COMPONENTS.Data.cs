// Stand-in for the generator's runtime library COMPONENTS.Data, which can't be had here: the fields,
// the data access object over SQLite (Mono.Data.Sqlite) and the few helpers the sources call.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace COMPONENTS.Data
{
	public enum FieldType { CharField, MemoField, IntegerField, LongField, DecimalField, DateField }

	public enum FormStateEnum { Insert, Edit }

	public enum EntryCommand { Insert, Update, Delete, List }

	public class FieldBase
	{
		public string Name;
		public string Format;
		public FieldType Type;
		public object Value;

		public FieldBase(string Name, string Format, object Value, FieldType Type)
		{
			this.Name = Name;
			this.Format = Format;
			this.Type = Type;
			SetValue(Value);
		}

		public object GetValue()
		{
			return Value;
		}

		/// <summary>
		/// Stores the value in the field's own type; null, DBNull and, for a non-text field, an empty
		/// string leave it empty.
		/// </summary>
		public void SetValue(object Value)
		{
			if (Value == null || Value is DBNull || (Type != FieldType.CharField && Type != FieldType.MemoField && Value.ToString() == ""))
				this.Value = null;
			else if (Type == FieldType.IntegerField)
				this.Value = Convert.ToInt32(Value, CultureInfo.InvariantCulture);
			else if (Type == FieldType.LongField)
				this.Value = Convert.ToInt64(Value, CultureInfo.InvariantCulture);
			else if (Type == FieldType.DecimalField)
				this.Value = Convert.ToDecimal(Value, CultureInfo.InvariantCulture);
			else if (Type == FieldType.DateField)
				this.Value = Convert.ToDateTime(Value, CultureInfo.InvariantCulture);
			else
				this.Value = Convert.ToString(Value, CultureInfo.InvariantCulture);
		}

		public string GetFormattedValue()
		{
			return GetFormattedValue(Format);
		}

		public string GetFormattedValue(string Format)
		{
			if (Value == null) return "";
			if (string.IsNullOrEmpty(Format)) return Convert.ToString(Value, CultureInfo.InvariantCulture);
			return string.Format(CultureInfo.InvariantCulture, "{0:" + Format + "}", Value);
		}
	}

	public class TextField : FieldBase
	{
		public TextField(string Name, object Value) : base(Name, "", Value, FieldType.CharField) { }
		public TextField(string Name, string Format, object Value, bool AllowNull) : base(Name, Format, Value, FieldType.CharField) { }
	}

	public class MemoField : FieldBase
	{
		public MemoField(string Name, string Format, object Value, bool AllowNull) : base(Name, Format, Value, FieldType.MemoField) { }
	}

	public class IntegerField : FieldBase
	{
		public IntegerField(string Name, string Format, object Value, bool AllowNull) : base(Name, Format, Value, FieldType.IntegerField) { }
	}

	public class LongField : FieldBase
	{
		public LongField(string Name, string Format, object Value, bool AllowNull) : base(Name, Format, Value, FieldType.LongField) { }
	}

	public class DecimalField : FieldBase
	{
		public DecimalField(string Name, string Format, object Value, bool AllowNull) : base(Name, Format, Value, FieldType.DecimalField) { }
	}

	public class DateField : FieldBase
	{
		public DateField(string Name, string Format, object Value, bool AllowNull) : base(Name, Format, Value, FieldType.DateField) { }
	}

	/// <summary>
	/// One database. The connection opens for each command, unless OpenConnection keeps it open for a
	/// transaction, which CommitTrans or RollBack end.
	/// </summary>
	public class DataAccessObject
	{
		private SqliteConnection Connection;
		private SqliteTransaction Transaction;

		public DataAccessObject(string ConnectionString)
		{
			Connection = new SqliteConnection(ConnectionString);
		}

		public void OpenConnection()
		{
			if (Connection.State != ConnectionState.Open) Connection.Open();
		}

		public void BeginTrans()
		{
			Transaction = Connection.BeginTransaction();
		}

		public void CommitTrans()
		{
			Transaction.Commit();
			Transaction = null;
			Connection.Close();
		}

		public void RollBack()
		{
			Transaction.Rollback();
			Transaction = null;
			Connection.Close();
		}

		public string ToSql(object Value, FieldType Type)
		{
			if (Value == null) return "NULL";
			if (Type == FieldType.CharField || Type == FieldType.MemoField || Type == FieldType.DateField)
				return "'" + Convert.ToString(Value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
			return Convert.ToString(Value, CultureInfo.InvariantCulture);
		}

		public string GetIdentity(string TableName, string ColumnName)
		{
			DataTable Table = Query("SELECT MAX(\"" + ColumnName + "\") FROM \"" + TableName + "\"", new Dictionary<string, object>());
			return Convert.ToString(Table.Rows[0][0], CultureInfo.InvariantCulture);
		}

		public int Execute(string Sql, Dictionary<string, object> Parameters)
		{
			return (int)Run(Sql, Parameters, false);
		}

		public DataTable Query(string Sql, Dictionary<string, object> Parameters)
		{
			return (DataTable)Run(Sql, Parameters, true);
		}

		private object Run(string Sql, Dictionary<string, object> Parameters, bool Select)
		{
			bool Opened = Connection.State != ConnectionState.Open;
			if (Opened) Connection.Open();
			try
			{
				using (SqliteCommand Command = new SqliteCommand(Sql, Connection, Transaction))
				{
					foreach (KeyValuePair<string, object> Parameter in Parameters)
						Command.Parameters.AddWithValue("@" + Parameter.Key, Parameter.Value ?? DBNull.Value);
					if (!Select) return Command.ExecuteNonQuery();
					DataTable Table = new DataTable();
					using (IDataReader Reader = Command.ExecuteReader()) Table.Load(Reader);
					return Table;
				}
			}
			finally
			{
				if (Opened) Connection.Close();
			}
		}
	}

	public class Utility
	{
		/// <summary>
		/// The DataAccessObject of the connection string named after the database.
		/// </summary>
		public DataAccessObject GetDAO(string DataBaseName)
		{
			return new DataAccessObject(ConfigurationManager.ConnectionStrings[DataBaseName].ConnectionString);
		}
	}

	public class Process
	{
		public string Command;
	}

	public class Entry
	{
		public string Title;
		public List<object> EntryItems = new List<object>();
	}

	public static class DataProcessEntry
	{
		/// <summary>
		/// Runs each process's command in one transaction of the given database.
		/// </summary>
		public static void ExecuteProcess(List<Process> ProcessList, DataAccessObject Dao)
		{
			Dao.OpenConnection();
			Dao.BeginTrans();
			try
			{
				foreach (Process Process in ProcessList) Dao.Execute(Process.Command, new Dictionary<string, object>());
				Dao.CommitTrans();
			}
			catch
			{
				Dao.RollBack();
				throw;
			}
		}
	}

	public static class ServerValidation
	{
		public static bool CheckNotEmpty(object Value)
		{
			return Value != null && Value.ToString().Trim() != "";
		}
	}
}
