using System;
using System.Collections.Generic;
using System.Data;
using COMPONENTS.Data;

namespace gDataAccess { }
namespace PROJETO.Data { }

namespace PROJETO.DataProviders
{
	public enum FormPositioningEnum { First, Last }

	/// <summary>
	/// What a page or a grid offers its data provider: the table, the database and the item its controls hold.
	/// </summary>
	public interface IGeneralDataProvider
	{
		GeneralDataProvider DataProvider { get; set; }
		string TableName { get; }
		string DatabaseName { get; }
		GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
	}

	public abstract class GeneralDataProviderItem
	{
		public Dictionary<string, FieldBase> Fields;
		public Dictionary<string, string> Errors = new Dictionary<string, string>();
		public Utility Utility = new Utility();

		public FieldBase this[string FieldName]
		{
			get { return Fields[FieldName]; }
		}

		public static bool Contains(string[] FieldNames, string FieldName)
		{
			return FieldNames != null && Array.IndexOf(FieldNames, FieldName) >= 0;
		}

		/// <summary>
		/// All the fields, or only the named ones in the order given; an unknown name throws.
		/// </summary>
		public static Dictionary<string, FieldBase> SelectFields(Dictionary<string, FieldBase> AllItemFields, bool AllFields, string[] FieldNames)
		{
			if (AllFields) return AllItemFields;
			Dictionary<string, FieldBase> SpecificFields = new Dictionary<string, FieldBase>();
			foreach (string FieldName in FieldNames ?? new string[0])
				SpecificFields.Add(FieldName, AllItemFields[FieldName]);
			return SpecificFields;
		}

		public virtual void Validate(GeneralDataProvider provider)
		{
		}
	}

	/// <summary>
	/// A parameter of the provider's select: once its value is set, it filters the rows on its column.
	/// </summary>
	public class DataParameter
	{
		public FieldBase Parameter;
	}

	/// <summary>
	/// Selects, inserts and updates the rows of one table or view of one database.
	/// </summary>
	public abstract class GeneralDataProvider
	{
		public delegate void CreatingParametersEventHandler(object sender);
		public delegate void CreatingUniqueParametersEventHandler(object sender);
		public event CreatingParametersEventHandler CreatingParameters;
		public event CreatingUniqueParametersEventHandler CreatingUniqueParameters;

		public IGeneralDataProvider BasePage;
		public string TableName;
		public string DatabaseName;
		public string IndexName;
		public string Name;
		public string OrderBy;
		public bool Distinct;
		public GeneralDataProviderItem Item;
		public GeneralProvider PageProvider;
		public Dictionary<string, DataParameter> Parameters = new Dictionary<string, DataParameter>();

		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				if (_Dao == null) _Dao = new Utility().GetDAO(DatabaseName);
				return _Dao;
			}
			set { _Dao = value; }
		}

		public GeneralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: this(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}

		public GeneralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name, string OrderBy, bool Distinct)
		{
			this.BasePage = BasePage;
			this.TableName = TableName;
			this.DatabaseName = DataBaseName;
			this.IndexName = IndexName;
			this.Name = Name;
			this.OrderBy = OrderBy;
			this.Distinct = Distinct;
			CreateParameters();
		}

		[System.Runtime.CompilerServices.IndexerName("Column")]
		public FieldBase this[string ColumnName]
		{
			get { return Item[ColumnName]; }
		}

		public abstract Dictionary<string, FieldBase> CreateItemFields();

		public virtual string[] GetUniqueKeyFields()
		{
			return null;
		}

		public virtual string ProviderFilterExpression()
		{
			return GetFilterExpression(GeneralDataProviderItem.SelectFields(CreateItemFields(), false, GetUniqueKeyFields()));
		}

		/// <summary>
		/// The parameters of the provider's index, then those its page adds.
		/// </summary>
		public virtual void CreateParameters()
		{
			CreateUniqueParameter();
			if (CreatingParameters != null) CreatingParameters(this);
		}

		/// <summary>
		/// A parameter for each unique key field, where the provider has an index.
		/// </summary>
		public virtual void CreateUniqueParameter()
		{
			Parameters.Clear();
			if (!string.IsNullOrEmpty(IndexName) && GetUniqueKeyFields() != null) CreateParameter(GetUniqueKeyFields());
		}

		public void CreateParameter(params string[] FieldNames)
		{
			Dictionary<string, FieldBase> Fields = CreateItemFields();
			foreach (string FieldName in FieldNames)
			{
				DataParameter Parameter = new DataParameter();
				Parameter.Parameter = Fields[FieldName];
				Parameters[FieldName] = Parameter;
			}
		}

		public void PrepareSelectCountCommands()
		{
			CreateParameters();
		}

		/// <summary>
		/// "column = @column" for each field, joined by AND.
		/// </summary>
		public string GetFilterExpression(Dictionary<string, FieldBase> Fields)
		{
			List<string> Conditions = new List<string>();
			foreach (string FieldName in Fields.Keys)
				Conditions.Add("\"" + FieldName + "\" = @" + FieldName);
			return string.Join(" AND ", Conditions.ToArray());
		}

		/// <summary>
		/// The rows that the parameters with a value select; a parameter left empty adds no condition.
		/// </summary>
		public DataTable SelectItems()
		{
			Dictionary<string, object> Values = new Dictionary<string, object>();
			Dictionary<string, FieldBase> SetParameters = new Dictionary<string, FieldBase>();
			foreach (DataParameter Parameter in Parameters.Values)
			{
				if (Parameter.Parameter.Value == null) continue;
				Values[Parameter.Parameter.Name] = Parameter.Parameter.Value;
				SetParameters[Parameter.Parameter.Name] = Parameter.Parameter;
			}
			string Sql = "SELECT " + (Distinct ? "DISTINCT " : "") + "\"" + string.Join("\", \"", new List<string>(CreateItemFields().Keys).ToArray()) + "\" FROM \"" + TableName + "\"";
			if (SetParameters.Count > 0) Sql += " WHERE " + GetFilterExpression(SetParameters);
			if (!string.IsNullOrEmpty(OrderBy)) Sql += " ORDER BY " + OrderBy;
			return Dao.Query(Sql, Values);
		}

		/// <summary>
		/// Loads the first or the last selected row into the given item, which becomes Item; Item is
		/// null when no row is selected.
		/// </summary>
		public bool SelectItem(int PageNumber, FormPositioningEnum Positioning, bool UpdateFromUI, GeneralDataProviderItem NewItem)
		{
			DataTable Rows = SelectItems();
			Item = null;
			if (Rows.Rows.Count == 0) return false;
			DataRow Row = Rows.Rows[Positioning == FormPositioningEnum.First ? 0 : Rows.Rows.Count - 1];
			foreach (FieldBase Field in NewItem.Fields.Values)
				if (Rows.Columns.Contains(Field.Name)) Field.SetValue(Row[Field.Name]);
			Item = NewItem;
			return true;
		}

		/// <summary>
		/// Positions Item on the row whose key in the given index equals the values, in order.
		/// </summary>
		public bool FindRecord(string IndexName, bool UpdateFromUI, params string[] Values)
		{
			this.IndexName = IndexName;
			if (CreatingUniqueParameters != null) CreatingUniqueParameters(this);
			else CreateUniqueParameter();
			int Position = 0;
			foreach (DataParameter Parameter in Parameters.Values)
				Parameter.Parameter.SetValue(Values[Position++]);
			return SelectItem(1, FormPositioningEnum.First, UpdateFromUI, PageProvider.GetDataProviderItem(this));
		}

		public void InsertItem(GeneralDataProviderItem NewItem)
		{
			Dictionary<string, object> Values = new Dictionary<string, object>();
			List<string> Columns = new List<string>();
			List<string> Expressions = new List<string>();
			foreach (KeyValuePair<string, string> Column in GetColumnValues(NewItem, Values))
			{
				Columns.Add("\"" + Column.Key + "\"");
				Expressions.Add(Column.Value);
			}
			Dao.Execute("INSERT INTO \"" + TableName + "\" (" + string.Join(", ", Columns.ToArray()) + ") VALUES (" + string.Join(", ", Expressions.ToArray()) + ")", Values);
			Item = NewItem;
		}

		/// <summary>
		/// Updates the row of the item's unique key with the item's other fields.
		/// </summary>
		public void UpdateItem(GeneralDataProviderItem NewItem)
		{
			Dictionary<string, object> Values = new Dictionary<string, object>();
			List<string> Assignments = new List<string>();
			string[] KeyFields = GetUniqueKeyFields();
			foreach (KeyValuePair<string, string> Column in GetColumnValues(NewItem, Values))
				if (Array.IndexOf(KeyFields, Column.Key) < 0) Assignments.Add("\"" + Column.Key + "\" = " + Column.Value);
			foreach (string KeyField in KeyFields)
				Values[KeyField] = NewItem[KeyField].Value;
			Dao.Execute("UPDATE \"" + TableName + "\" SET " + string.Join(", ", Assignments.ToArray()) + " WHERE " + ProviderFilterExpression(), Values);
			Item = NewItem;
		}

		/// <summary>
		/// Each column to write with its SQL: the page provider's expression where it gives one, else a
		/// parameter for a field that holds a value.
		/// </summary>
		private Dictionary<string, string> GetColumnValues(GeneralDataProviderItem NewItem, Dictionary<string, object> Values)
		{
			Dictionary<string, string> Columns = new Dictionary<string, string>();
			foreach (FieldBase Field in NewItem.Fields.Values)
			{
				string Expression = PageProvider == null ? "" : PageProvider.CreateProcessBeforeInsert(Field.Name);
				if (Expression != "")
					Columns[Field.Name] = Expression;
				else if (Field.Value != null)
				{
					Columns[Field.Name] = "@" + Field.Name;
					Values[Field.Name] = Field.Value;
				}
			}
			return Columns;
		}
	}
}
