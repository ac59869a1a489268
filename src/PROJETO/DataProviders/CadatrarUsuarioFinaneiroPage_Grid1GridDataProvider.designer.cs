using System;
using System.Collections.Generic;
using System.Globalization;
using COMPONENTS.Data;
using gDataAccess;

namespace PROJETO.DataProviders
{
	public class CadatrarUsuarioFinaneiroPage_Grid1GridDataProvider : GeneralGridProvider
	{
		
		public string LOGIN_USER_LOGINField;
		public string LOGIN_USER_NAMEField;
		public string LOGIN_USER_OBSField;
		public string LOGIN_GROUP_NAMEField;
		public string LOGIN_USER_PASSWORDField;

		private norlario_TB_LOGIN_USERDataProvider _DataProvider;
		public TB_LOGIN_USERPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc(){
			return 1;
		}

		#region Propriedades

		public override GeneralDataProvider DataProvider{
			get{
				return this._DataProvider;
			}
			set{
				this._DataProvider = value as norlario_TB_LOGIN_USERDataProvider;
			}
		}
		public override string TableName{
			get{
				return "TB_LOGIN_USER";
			}
		}
		public override string DatabaseName{
			get{
				return "norlario";
			}
		}
		public override string FormID{
			get{
				return "36509";
			}
		}

		#endregion

		public override void SetOldParameters(GeneralDataProviderItem Item){
			
		}

		public override bool Validate(GeneralDataProviderItem ProviderItem){
			return ProviderItem.Errors.Count == 0;
		}

		#region Provider

		public CadatrarUsuarioFinaneiroPage_Grid1GridDataProvider(TB_LOGIN_USERPageProvider ParentProvider){
			ParentPageProvider = ParentProvider;
			this.DataProvider = new norlario_TB_LOGIN_USERDataProvider(this, this.TableName, this.DatabaseName, "LOGIN_USER_PK", "CadatrarUsuarioFinaneiroPage_Grid1");
			this.MainProvider = this;
			this.MainProvider.DataProvider.PageProvider = this;
		}

		public galvorix_TB_LOGIN_USERItem GetDataProviderItem()
		{
			return this.GetDataProviderItem(this.MainProvider.DataProvider) as galvorix_TB_LOGIN_USERItem;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider){
			if (Provider.Name == "CadatrarUsuarioFinaneiroPage_Grid1"){
				return new galvorix_TB_LOGIN_USERItem(this.DatabaseName);
			}
			return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			ParentPageProvider = (TB_LOGIN_USERPageProvider)ParentProvider;
		}
		

		public override void InitializeAlias(GeneralDataProviderItem Item){
			if (this.AliasVariables == null){
				this.AliasVariables = new Dictionary<string, object>();
			}
			this.LOGIN_USER_LOGINField = System.Convert.ToString(Item["LOGIN_USER_LOGIN"].GetValue(), CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LOGIN_USER_LOGINField")){
				this.AliasVariables["LOGIN_USER_LOGINField"] = this.LOGIN_USER_LOGINField;
			}
			else{
				this.AliasVariables.Add("LOGIN_USER_LOGINField", this.LOGIN_USER_LOGINField);
			}
			this.LOGIN_USER_NAMEField = System.Convert.ToString(Item["LOGIN_USER_NAME"].GetValue(), CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LOGIN_USER_NAMEField")){
				this.AliasVariables["LOGIN_USER_NAMEField"] = this.LOGIN_USER_NAMEField;
			}
			else{
				this.AliasVariables.Add("LOGIN_USER_NAMEField", this.LOGIN_USER_NAMEField);
			}
			this.LOGIN_USER_OBSField = System.Convert.ToString(Item["LOGIN_USER_OBS"].GetValue(), CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LOGIN_USER_OBSField")){
				this.AliasVariables["LOGIN_USER_OBSField"] = this.LOGIN_USER_OBSField;
			}
			else{
				this.AliasVariables.Add("LOGIN_USER_OBSField", this.LOGIN_USER_OBSField);
			}
			this.LOGIN_GROUP_NAMEField = System.Convert.ToString(Item["LOGIN_GROUP_NAME"].GetValue(), CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LOGIN_GROUP_NAMEField")){
				this.AliasVariables["LOGIN_GROUP_NAMEField"] = this.LOGIN_GROUP_NAMEField;
			}
			else{
				this.AliasVariables.Add("LOGIN_GROUP_NAMEField", this.LOGIN_GROUP_NAMEField);
			}
			this.LOGIN_USER_PASSWORDField = System.Convert.ToString(Item["LOGIN_USER_PASSWORD"].GetValue(), CultureInfo.CurrentCulture);
			if (this.AliasVariables.ContainsKey("LOGIN_USER_PASSWORDField")){
				this.AliasVariables["LOGIN_USER_PASSWORDField"] = this.LOGIN_USER_PASSWORDField;
			}
			else{
				this.AliasVariables.Add("LOGIN_USER_PASSWORDField", this.LOGIN_USER_PASSWORDField);
			}
			this.FillAuxiliarTables();
		}

		public override void GetTableIdentity(){
	 this.MainProvider.DataProvider.FindRecord("LOGIN_USER_PK", false, this.MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].GetFormattedValue());
}

		public override string CreateProcessBeforeInsert(string FieldName){
			return "";
		}
		public override void CreateProcess(int Pos){
			this.CreateProcess("", true, Pos);
		}
		public void CreateProcess(string ProcessName, bool AllProcess){
			this.CreateProcess(ProcessName, AllProcess, -1);
		}
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos){
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();
			this.InitializeAlias(this.MainProvider.DataProvider.Item);
			#region Process
			
			#endregion
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess){
			this.CreateReverseProcess("", true, Pos, SituationProcess);
		}
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess){
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
		}

		public override void CreateEntries(EntryCommand EntryCommand){
			this.Entries = new Dictionary<string, Entry>();
			this.Entries.Clear();
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update){
				#region Insert/Update Entrys
				#endregion
			}
			else if (EntryCommand == EntryCommand.Delete){
				#region Delete Entrys
				#endregion
			}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc){
			Entry.EntryItems.Clear();
			#region CreateEntriesItems
			#endregion
			#region ProviderEntryItems
			#endregion
		}

		#endregion
	}
}
