using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class bririvik_castelo_membrosItem : GeneralDataProviderItem {
		public bririvik_castelo_membrosItem(string DataBaseName) {
			this.Fields = CreateItemFields();
		}

		public static Dictionary<string, FieldBase> CreateItemFields() {
			Dictionary<string, FieldBase> AllItemFields = new Dictionary<string, FieldBase>();
			AllItemFields.Add("RolMembro", new IntegerField("RolMembro", "", null, true));
			AllItemFields.Add("Nome", new TextField("Nome", "", null, true));
			AllItemFields.Add("Email", new TextField("Email", "", null, true));
			return AllItemFields;
		}
	}

	public class bririvik_castelo_membrosDataProvider : GeneralDataProvider {
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return bririvik_castelo_membrosItem.CreateItemFields();
		}

		public bririvik_castelo_membrosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) {
		}

		public override string[] GetUniqueKeyFields() {
			return new string[] { "RolMembro" };
		}
	}
}
