using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class bririvik_castelo_igrejaItem : GeneralDataProviderItem {
		public bririvik_castelo_igrejaItem(string DataBaseName) {
			this.Fields = CreateItemFields();
		}

		public static Dictionary<string, FieldBase> CreateItemFields() {
			Dictionary<string, FieldBase> AllItemFields = new Dictionary<string, FieldBase>();
			AllItemFields.Add("nome", new TextField("nome", "", null, true));
			AllItemFields.Add("website", new TextField("website", "", null, true));
			return AllItemFields;
		}
	}

	public class bririvik_castelo_igrejaDataProvider : GeneralDataProvider {
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return bririvik_castelo_igrejaItem.CreateItemFields();
		}

		public bririvik_castelo_igrejaDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) {
		}
	}
}
