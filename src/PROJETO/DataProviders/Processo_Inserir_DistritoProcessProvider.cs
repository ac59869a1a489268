/*
 * Holds data-provider classes for the bririvik_castelo and galvorix databases.
 * Processo_Inserir_DistritoProcessProvider opens one DAO and a transaction. It publishes the DAO
 * in the session under "AllDaos", runs a predefined process, and commits or rolls back. Two item
 * classes build field dictionaries, either the full column set or a named subset.
 * galvorix_CONS_TIPODataProvider builds on the first of them.
 * PrvListaTranferenciaCentroCustoPageProvider replaces the main provider's data source with the
 * transfer table and wires a grid provider's events. Its process and entry hooks create empty
 * collections.
 */
using COMPONENTS.Data;
using COMPONENTS.Web;
using DataAccessLayer.Forms;
using DataAccessLayer.Grids;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using PROJETO.DataProviders;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Media;
using System.Runtime.Serialization.Formatters.Soap;
using System.Web;
using System.Web.DynamicData;
using System.Web.UI.WebControls;
using Telerik.Reporting;
using Telerik.ReportViewer.Html5.WebForms;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Runs the PrvInserirDistrito process inside one transaction on bririvik_castelo.
	/// </summary>
	public class Processo_Inserir_DistritoProcessProvider : GeneralProvider
	{
		public PrvInserirDistritoProcessProvider PrvInserirDistritoPreDefProvider;

		public Processo_Inserir_DistritoProcessProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;
			// The inner provider is built against the same MainProvider and the "igreja" table.
			// ExecutePreDefinedProcess later passes it the shared DAO dictionary.
			this.PrvInserirDistritoPreDefProvider = new PrvInserirDistritoProcessProvider(MainProvider, "igreja", "bririvik_castelo");
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// This provider has no row of its own, so no item is produced.
			return null;
		}

		private COMPONENTS.Data.DataAccessObject _Daobririvik_castelo;

		public COMPONENTS.Data.DataAccessObject Daobririvik_castelo
		{
			get
			{
				// The DAO is created lazily on the first get. A value assigned through the setter
				// replaces the lookup, and the transaction then runs on that DAO.
				if (_Daobririvik_castelo == null)
					_Daobririvik_castelo = this.Utility.GetDAO("bririvik_castelo");
				return _Daobririvik_castelo;
			}
			set
			{
				_Daobririvik_castelo = value;
			}
		}

		public void ExecutePreDefinedProcess()
		{
			// TransStarted is set only after BeginTrans succeeds. If OpenConnection or BeginTrans
			// throws, no rollback is tried on a transaction that never began.
			Boolean TransStarted = false;
			try
			{
				Dictionary<string, COMPONENTS.Data.DataAccessObject> dbs = new Dictionary<string, COMPONENTS.Data.DataAccessObject>();
				Daobririvik_castelo.OpenConnection();
				Daobririvik_castelo.BeginTrans();
				TransStarted = true;
				dbs.Add("bririvik_castelo", Daobririvik_castelo);
				// The session entry makes the same dictionary reachable by code the process calls.
				// The key is removed on success and on failure, so it does not outlive the call.
				System.Web.HttpContext.Current.Session["AllDaos"] = dbs;
				PrvInserirDistritoPreDefProvider.ExecutePreDefinedProcess(null, this.AliasVariables, dbs);
				// Commit comes only after the whole process has returned. Any exception inside it
				// lands in the catch block and rolls back everything done on this DAO.
				Daobririvik_castelo.CommitTrans();
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
				return;
			}
			catch (System.Exception e)
			{
				System.Web.HttpContext.Current.Session.Remove("AllDaos");
				if (TransStarted)
				{
					 Daobririvik_castelo.RollBack();
				}
				// Rollback happens before the exception is rethrown, so callers see the failure
				// with the transaction already undone.
				throw e;
			}
		}

		public override void FillAuxiliarTables()
		{ }
	}

	/// <summary>
	/// Describes one row with LANC_TIPO as text, TOTAL as decimal and anoReferencia as long.
	/// </summary>
	public class galvorix_CONS_TIPOItem : GeneralDataProviderItem
	{

		private string DataBaseName;

		private COMPONENTS.Data.DataAccessObject _Dao;

		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				if (_Dao == null)
					_Dao = this.Utility.GetDAO(this.DataBaseName);
				return _Dao;
			}
		}


		/// <summary>
		/// Passing just the database name selects all three fields.
		/// </summary>
		public galvorix_CONS_TIPOItem(string DataBaseName) : this(DataBaseName, true)
		{
		}

		/// <summary>
		/// Passing field names selects only those fields.
		/// </summary>
		public galvorix_CONS_TIPOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
		{
		}

		private galvorix_CONS_TIPOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			 this.Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// With AllFields false and FieldNames {"TOTAL","LANC_TIPO"}, the first pass collects both,
		/// and the rebuild keys the result by the requested names. An unknown name throws
		/// KeyNotFoundException and a repeated name throws ArgumentException. The ?? guard makes a
		/// null FieldNames add nothing in the final loop.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>();
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "LANC_TIPO"))
				fields.Add("LANC_TIPO", (new TextField("LANC_TIPO", "", null, true)));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "TOTAL"))
				fields.Add("TOTAL", (new DecimalField("TOTAL", "", null, true)));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "anoReferencia"))
				fields.Add("anoReferencia", (new LongField("anoReferencia", "", null, true)));
			if (!AllFields)
			{
				Dictionary<string, FieldBase> sourceFields = fields;
				fields = new Dictionary<string, FieldBase>();
				foreach (string fieldName in FieldNames ?? new string[0])
					fields.Add(fieldName, sourceFields[fieldName]);
			}
			return fields;
		}

		/// <summary>
		/// No checks are made, so items of this type never record validation errors here.
		/// </summary>
		public override void Validate(GeneralDataProvider provider)
		{
		}
	}

	public class galvorix_CONS_TIPODataProvider: GeneralDataProvider
	{
		/// <summary>
		/// The indexer is shorthand for Item[ColumnName] on the current item.
		/// </summary>
		public FieldBase this[string ColumnName]
		{
			get
			{
				return Item[ColumnName];
			}
		}

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			// The provider always works with the full field set.
			return galvorix_CONS_TIPOItem.CreateItemFields(true);
		}

		public galvorix_CONS_TIPODataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) :
			base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
		}

		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so this requests no named fields. The ?? guard in
			// CreateItemFields then supplies an empty name list.
			return GetFilterExpression(galvorix_CONS_TIPOItem.CreateItemFields(false, GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}

	public class galvorix_TB_LOGIN_USERItem : GeneralDataProviderItem
	{

		private string DataBaseName;

		private COMPONENTS.Data.DataAccessObject _Dao;

		public COMPONENTS.Data.DataAccessObject Dao
		{
			get
			{
				if (_Dao == null)
					_Dao = this.Utility.GetDAO(this.DataBaseName);
				return _Dao;
			}
		}


		public galvorix_TB_LOGIN_USERItem(string DataBaseName) : this(DataBaseName, true)
		{
		}

		public galvorix_TB_LOGIN_USERItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames)
		{
		}

		private galvorix_TB_LOGIN_USERItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			 this.Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// Same pattern for the five login columns. LOGIN_USER_OBS is a memo field and the rest are
		/// text. Unknown or repeated names fail in the rebuild loop in the same way.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>();
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "LOGIN_GROUP_NAME"))
				fields.Add("LOGIN_GROUP_NAME", (new TextField("LOGIN_GROUP_NAME", "", null, true)));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "LOGIN_USER_LOGIN"))
				fields.Add("LOGIN_USER_LOGIN", (new TextField("LOGIN_USER_LOGIN", "", null, true)));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "LOGIN_USER_PASSWORD"))
				fields.Add("LOGIN_USER_PASSWORD", (new TextField("LOGIN_USER_PASSWORD", "", null, true)));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "LOGIN_USER_NAME"))
				fields.Add("LOGIN_USER_NAME", (new TextField("LOGIN_USER_NAME", "", null, true)));
			if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "LOGIN_USER_OBS"))
				fields.Add("LOGIN_USER_OBS", (new MemoField("LOGIN_USER_OBS", "", null, true)));
			if (!AllFields)
			{
				Dictionary<string, FieldBase> sourceFields = fields;
				fields = new Dictionary<string, FieldBase>();
				foreach (string fieldName in FieldNames)
					fields.Add(fieldName, sourceFields[fieldName]);
			}
			return fields;
		}

		public override void Validate(GeneralDataProvider provider)
		{
		}
	}

	public class PrvListaTranferenciaCentroCustoPageProvider : GeneralProvider
	{
		public ListaTransf_CCGridDataProvider ListaTransf_CCProvider;

		public PrvListaTranferenciaCentroCustoPageProvider(IGeneralDataProvider Provider)
		{
			this.MainProvider = Provider;
			// The main provider's data source is replaced by the transfer table, keyed on
			// PK_TB_TRANSFERENCIA. The back-reference lets that data provider reach this page
			// provider.
			this.MainProvider.DataProvider = new bririvik_castelo_TB_TRANSFERENCIADataProvider(this.MainProvider, this.MainProvider.TableName, this.MainProvider.DatabaseName, "PK_TB_TRANSFERENCIA", "PrvListaTranferenciaCentroCusto");
			this.MainProvider.DataProvider.PageProvider = this;
			this.ListaTransf_CCProvider = new ListaTransf_CCGridDataProvider(this);
			// All three handlers are attached before PrepareSelectCountCommands, so they are in
			// place while that preparation runs.
			this.ListaTransf_CCProvider.SetRelationFields += new GeneralGridProvider.SetRelationFieldsEventHandler(this.ListaTransf_CCProvider_SetRelationFields);
			this.ListaTransf_CCProvider.DataProvider.CreatingParameters += new GeneralDataProvider.CreatingParametersEventHandler(ListaTransf_CCProvider_CreatingParameters);
			this.ListaTransf_CCProvider.DataProvider.CreatingUniqueParameters += new GeneralDataProvider.CreatingUniqueParametersEventHandler(ListaTransf_CCProvider_CreatingUniqueParameters);
			this.ListaTransf_CCProvider.DataProvider.PrepareSelectCountCommands();
		}

		/// <summary>
		/// When the main provider has no item yet, one is loaded from the page controls. The grid's
		/// alias variables are then reset to empty. Any exception here is caught and ignored, so
		/// the grid carries on.
		/// </summary>
		private void ListaTransf_CCProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			try
			{
				if (this.MainProvider.DataProvider.Item == null)
				{
					this.MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				this.ListaTransf_CCProvider.AliasVariables = new Dictionary<string, object>();
			}
			catch (System.Exception)
			{
			}
		}

		private void ListaTransf_CCProvider_CreatingParameters(object sender)
		{
			// Grid parameters are built from the TF_ID column only.
			this.ListaTransf_CCProvider.DataProvider.CreateParameter(new string[] {"TF_ID"});
		}

		private void ListaTransf_CCProvider_CreatingUniqueParameters(object sender)
		{
			ListaTransf_CCProvider.DataProvider.CreateUniqueParameter();
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// The main provider gets a fresh, empty transfer item. Any other provider keeps its
			// current item.
			if (Provider == this.MainProvider.DataProvider)
			{
				return new bririvik_castelo_TB_TRANSFERENCIAItem(this.MainProvider.DatabaseName);
			}
			else
				return Provider.Item;
		}

		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return "";
		}

		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return null;
		}

		public override void FillAuxiliarTables()
		{
		}

		public override int GetMaxProcessLanc()
		{
			return 1;
		}

		public override void GetTableIdentity()
		{
			// After an insert, the identity generated for TF_ID is read and the provider moves to
			// that record through the primary key. For example, an identity of 15 means FindRecord
			// is called with {"15"}, if GetIdentity returns it in that form.
			this.MainProvider.DataProvider.FindRecord("PK_TB_TRANSFERENCIA", false, new string[] { this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "TF_ID") });
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}

		public override void CreateProcess(int Pos)
		{
			this.CreateProcess("", true, Pos);
		}

		/// <summary>
		/// CreateProcess leaves Process empty as shown, so processList has no entries and
		/// ExecuteProcess is skipped.
		/// </summary>
		public void ExecuteSingleProcess(string ProcessName)
		{
			this.CreateProcess(ProcessName, false);

			List<Process> processList = new List<Process>(this.Process.Values);
			if (processList.Count > 0) DataProcessEntry.ExecuteProcess(processList, MainProvider.DataProvider.Dao);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			this.CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			// Every call starts from a new empty dictionary, so no process from an earlier call
			// remains.
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
		}

		/// <summary>
		/// Every command, whether List, Update, Delete or any other, ends with an empty Entries
		/// dictionary, because both branches add nothing.
		/// </summary>
		public override void CreateEntries(EntryCommand EntryCommand)
		{
			this.Entries = new Dictionary<string, Entry>();
			this.Entries.Clear();
			if (EntryCommand == EntryCommand.List || EntryCommand == EntryCommand.Update)
			{

			}
			else if (EntryCommand == EntryCommand.Delete)
			{

			}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// The entry's items are cleared whatever vgNparc is.
			Entry.EntryItems.Clear();
		}

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			// An item is valid only when its Errors collection is empty, for example one error
			// gives false.
			if (ProviderItem.Errors.Count == 0)
				return true;
			else
				return false;
		}
	}
}
