using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class bririvik_castelo_TB_TRANSFERENCIAItem : GeneralDataProviderItem {
		public bririvik_castelo_TB_TRANSFERENCIAItem(string DataBaseName) {
			this.Fields = CreateItemFields();
		}

		public static Dictionary<string, FieldBase> CreateItemFields() {
			Dictionary<string, FieldBase> AllItemFields = new Dictionary<string, FieldBase>();
			AllItemFields.Add("TF_ID", new IntegerField("TF_ID", "", null, true));
			AllItemFields.Add("TF_CENTRO_CUSTO", new TextField("TF_CENTRO_CUSTO", "", null, true));
			AllItemFields.Add("TF_VALOR", new DecimalField("TF_VALOR", "", null, true));
			return AllItemFields;
		}
	}

	public class bririvik_castelo_TB_TRANSFERENCIADataProvider : GeneralDataProvider {
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return bririvik_castelo_TB_TRANSFERENCIAItem.CreateItemFields();
		}

		public bririvik_castelo_TB_TRANSFERENCIADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) {
		}

		public override string[] GetUniqueKeyFields() {
			return new string[] { "TF_ID" };
		}
	}
}
