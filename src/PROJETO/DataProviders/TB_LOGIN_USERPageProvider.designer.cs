using System;
using System.Collections.Generic;
using COMPONENTS.Data;
using gDataAccess;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
	public class TB_LOGIN_USERPageProvider : GeneralProvider 
	{
		
		
		public CadatrarUsuarioFinaneiroPage_Grid1GridDataProvider CadatrarUsuarioFinaneiroPage_Grid1Provider;
		
		#region Provider
		
		public TB_LOGIN_USERPageProvider(IGeneralDataProvider Provider){
			MainProvider = Provider;
			MainProvider.DataProvider = new norlario_TB_LOGIN_USERDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "LOGIN_USER_PK", "TB_LOGIN_USER");
			MainProvider.DataProvider.PageProvider = this;
			CadatrarUsuarioFinaneiroPage_Grid1Provider = new CadatrarUsuarioFinaneiroPage_Grid1GridDataProvider(this);
			CadatrarUsuarioFinaneiroPage_Grid1Provider.SetRelationFields += new PROJETO.DataProviders.GeneralGridProvider.SetRelationFieldsEventHandler(CadatrarUsuarioFinaneiroPage_Grid1Provider_SetRelationFields);
		}

		private void CadatrarUsuarioFinaneiroPage_Grid1Provider_SetRelationFields(object sender, GeneralDataProviderItem Item){
			try{
				if (MainProvider.DataProvider.Item == null){
					MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
				}
				CadatrarUsuarioFinaneiroPage_Grid1Provider.AliasVariables = new Dictionary<string, object>();
				CadatrarUsuarioFinaneiroPage_Grid1Provider.AliasVariables.Add("LOGIN_USER_NAMEField", MainProvider.DataProvider.Item["LOGIN_USER_NAME"].Value);
				CadatrarUsuarioFinaneiroPage_Grid1Provider.AliasVariables.Add("LOGIN_USER_LOGINField", MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].Value);
				CadatrarUsuarioFinaneiroPage_Grid1Provider.AliasVariables.Add("LOGIN_USER_OBSField", MainProvider.DataProvider.Item["LOGIN_USER_OBS"].Value);
			}
			catch (Exception){
			}
		}

		#region GetItemFunctions

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider){
			if (Provider == MainProvider.DataProvider){
				return new galvorix_TB_LOGIN_USERItem(MainProvider.DatabaseName);
			}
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
		#endregion

		#endregion

		#region ProviderEvents

		public override void FillAuxiliarTables(){
		}

		public override int GetMaxProcessLanc(){
		return 1;
		}

		public override void GetTableIdentity(){
		MainProvider.DataProvider.FindRecord("LOGIN_USER_PK", false, MainProvider.DataProvider.Item["LOGIN_USER_LOGIN"].GetFormattedValue());
		}

		#region CreateProcessBeforeInsert

		public override string CreateProcessBeforeInsert(string FieldName){
			if (FieldName == "LOGIN_GROUP_NAME"){
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", "jsAEzMSCxIoAhA==").GetFormattedValue(""), FieldType.CharField);
			}
			if (FieldName == "LOGIN_USER_PASSWORD" && ((GeneralDataPage)this.MainProvider).PageState == FormStateEnum.Insert){
				return MainProvider.DataProvider.Dao.ToSql(new TextField("", "KSFn==").GetFormattedValue(""), FieldType.CharField);
			}
			return "";
		}

		#endregion

		public override void CreateProcess(int Pos) {
			CreateProcess("", true, Pos);		
		}
		public void ExecuteSingleProcess(string ProcessName)
		{
			CreateProcess(ProcessName, false);		
			List<Process> ProcessList = new List<Process>(Process.Values);
			if (ProcessList.Count > 0) DataProcessEntry.ExecuteProcess(ProcessList, MainProvider.DataProvider.Dao);	
		}
		public void CreateProcess(string ProcessName, bool AllProcess) {
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)	{
			Process = new Dictionary<string, Process>();
			Process.Clear();
			#region Process
			
			#endregion
		}

		public override void CreateReverseProcess(int Pos, string SituationProcess){
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();
			#region ReverseProcess
			#endregion
		}

		#region CreateEntries

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();
			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update){
				#region Insert/Update Entrys
				#endregion
			}
			else 				if (EntryCommand == EntryCommand.Delete){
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

		#region Validate

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			bool IsValid = false;
			#region Validations
			try{
				IsValid = ServerValidation.CheckNotEmpty(AliasVariables["LOGIN_USER_OBSField"]);
			}
			catch (Exception){
				IsValid = false;
			}
			if (!IsValid){
				ProviderItem.Errors.Add("ServerValidationError:RadTextBox3", "Observações não pode ser vazio!");
			}
			#endregion
			return ProviderItem.Errors.Count == 0;
		}

		#endregion

		#endregion
	}
}
