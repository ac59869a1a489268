using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class norlario_TB_LOGIN_USERDataProvider : GeneralDataProvider {
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_TB_LOGIN_USERItem.CreateItemFields(true);
		}

		public norlario_TB_LOGIN_USERDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) {
		}

		public override string[] GetUniqueKeyFields() {
			return new string[] { "LOGIN_USER_LOGIN" };
		}
	}
}
