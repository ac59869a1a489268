using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// The PrvInserirDistrito process: inserts one district into its table, each column taking the
	/// alias variable column + "Field".
	/// </summary>
	public class PrvInserirDistritoProcessProvider : GeneralProvider
	{
		private bririvik_castelo_igrejaDataProvider Provider;

		public PrvInserirDistritoProcessProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName)
		{
			this.MainProvider = BasePage;
			this.Provider = new bririvik_castelo_igrejaDataProvider(BasePage, TableName, DataBaseName, "", "PrvInserirDistrito");
			this.Provider.PageProvider = this;
		}

		/// <summary>
		/// The insert runs on the DataAccessObject that dbs holds for the provider's database, so it
		/// joins the caller's transaction.
		/// </summary>
		public void ExecutePreDefinedProcess(object First, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> dbs)
		{
			GeneralDataProviderItem Item = GetDataProviderItem(Provider);
			foreach (FieldBase Field in Item.Fields.Values)
				if (AliasVariables.ContainsKey(Field.Name + "Field")) Field.SetValue(AliasVariables[Field.Name + "Field"]);
			Provider.Dao = dbs[Provider.DatabaseName];
			Provider.InsertItem(Item);
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return new bririvik_castelo_igrejaItem(Provider.DatabaseName);
		}

		public override void FillAuxiliarTables()
		{
		}
	}
}
