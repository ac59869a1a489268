using System.Collections.Generic;
using System.Data;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// What a page, a grid or a process adds to its main data provider: the items it creates, the
	/// values it writes itself, its validation and its processes.
	/// </summary>
	public abstract class GeneralProvider
	{
		public IGeneralDataProvider MainProvider;
		public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
		public Dictionary<string, Process> Process = new Dictionary<string, Process>();
		public Dictionary<string, Process> ReverseProcess = new Dictionary<string, Process>();
		public Dictionary<string, Entry> Entries = new Dictionary<string, Entry>();
		public Utility Utility = new Utility();

		public abstract GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);

		public virtual void FillAuxiliarTables()
		{
		}

		public virtual string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return "";
		}

		public virtual object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return null;
		}

		public virtual int GetMaxProcessLanc()
		{
			return 1;
		}

		public virtual void GetTableIdentity()
		{
		}

		/// <summary>
		/// An SQL expression that the insert or update writes for the field instead of its value; "" for none.
		/// </summary>
		public virtual string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}

		public virtual void CreateProcess(int Pos)
		{
		}

		public virtual void CreateReverseProcess(int Pos, string SituationProcess)
		{
		}

		public virtual void CreateEntries(EntryCommand EntryCommand)
		{
		}

		public virtual void CreateEntriesItems(Entry Entry, int vgNparc)
		{
		}

		public virtual bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}
	}

	/// <summary>
	/// The provider of a grid, which is its own main provider.
	/// </summary>
	public abstract class GeneralGridProvider : GeneralProvider, IGeneralDataProvider
	{
		public delegate void SetRelationFieldsEventHandler(object sender, GeneralDataProviderItem Item);
		public event SetRelationFieldsEventHandler SetRelationFields;

		public abstract GeneralDataProvider DataProvider { get; set; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public virtual string FormID
		{
			get { return ""; }
		}

		public virtual void SetOldParameters(GeneralDataProviderItem Item)
		{
		}

		public virtual void InitializeAlias(GeneralDataProviderItem Item)
		{
		}

		public virtual void RefreshParentProvider(GeneralProvider ParentProvider)
		{
		}

		public GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			return DataProvider.Item;
		}

		/// <summary>
		/// The grid's rows, once the page has set the fields it relates them to.
		/// </summary>
		public DataTable SelectItems()
		{
			if (SetRelationFields != null) SetRelationFields(this, DataProvider.Item);
			return DataProvider.SelectItems();
		}
	}
}
