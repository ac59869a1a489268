using System.Collections.Generic;
using gDataAccess;
using COMPONENTS.Data;

namespace PROJETO.DataProviders {
	public class galvorix_boletimItem : GeneralDataProviderItem {
		private string DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao {
			get {
				if (_Dao == null) _Dao = Utility.GetDAO(this.DataBaseName);
				return _Dao;
			}
		}

		public galvorix_boletimItem(string DataBaseName)
			: this(DataBaseName, true, new string[] { }) {
		}
		public galvorix_boletimItem(string DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames) {
		}
		private galvorix_boletimItem(string DataBaseName, bool AllFields, params string[] FieldNames) {
			this.DataBaseName = DataBaseName;
			this.Fields = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames) {
			Dictionary<string, FieldBase> AllItemFields = new Dictionary<string, FieldBase>();
			AllItemFields.Add("id", new IntegerField("id", "", null, false));
			if (AllFields || Contains(FieldNames, "Data")) AllItemFields.Add("Data", new DateField("Data", "", null, true));
			if (AllFields || Contains(FieldNames, "semana")) AllItemFields.Add("semana", new IntegerField("semana", "", null, true));
			if (AllFields || Contains(FieldNames, "titulo")) AllItemFields.Add("titulo", new MemoField("titulo", "", null, true));
			if (AllFields || Contains(FieldNames, "introducao")) AllItemFields.Add("introducao", new MemoField("introducao", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto1")) AllItemFields.Add("ponto1", new TextField("ponto1", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo1")) AllItemFields.Add("conteudo1", new TextField("conteudo1", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto2")) AllItemFields.Add("ponto2", new TextField("ponto2", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo2")) AllItemFields.Add("conteudo2", new TextField("conteudo2", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto3")) AllItemFields.Add("ponto3", new TextField("ponto3", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo3")) AllItemFields.Add("conteudo3", new TextField("conteudo3", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto4")) AllItemFields.Add("ponto4", new TextField("ponto4", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo4")) AllItemFields.Add("conteudo4", new TextField("conteudo4", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto5")) AllItemFields.Add("ponto5", new TextField("ponto5", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo5")) AllItemFields.Add("conteudo5", new TextField("conteudo5", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto6")) AllItemFields.Add("ponto6", new TextField("ponto6", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo6")) AllItemFields.Add("conteudo6", new TextField("conteudo6", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto7")) AllItemFields.Add("ponto7", new TextField("ponto7", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo7")) AllItemFields.Add("conteudo7", new TextField("conteudo7", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto8")) AllItemFields.Add("ponto8", new TextField("ponto8", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo8")) AllItemFields.Add("conteudo8", new TextField("conteudo8", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto9")) AllItemFields.Add("ponto9", new TextField("ponto9", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo9")) AllItemFields.Add("conteudo9", new TextField("conteudo9", "", null, true));
			if (AllFields || Contains(FieldNames, "ponto10")) AllItemFields.Add("ponto10", new TextField("ponto10", "", null, true));
			if (AllFields || Contains(FieldNames, "conteudo10")) AllItemFields.Add("conteudo10", new TextField("conteudo10", "", null, true));
			if (AllFields || Contains(FieldNames, "conclusao")) AllItemFields.Add("conclusao", new TextField("conclusao", "", null, true));
			if (AllFields || Contains(FieldNames, "Autor")) AllItemFields.Add("Autor", new TextField("Autor", "", null, true));

			if (!AllFields) {
				Dictionary<string, FieldBase> SpecificFields = new Dictionary<string, FieldBase>();
				foreach (string FieldName in FieldNames) {
					SpecificFields.Add(FieldName, AllItemFields[FieldName]);
				}
				AllItemFields = SpecificFields;
			}
			return AllItemFields;
		}

		public override void Validate(GeneralDataProvider provider) {
		}
	}

	public class galvorix_boletimDataProvider : GeneralDataProvider {
		public FieldBase this[string ColumnName] {
			get {
				return this.Item[ColumnName];
			}
		}
		public override Dictionary<string, FieldBase> CreateItemFields() {
			return galvorix_boletimItem.CreateItemFields(true);
		}

		public galvorix_boletimDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name)
			: base(BasePage, TableName, DataBaseName, IndexName, Name) {
		}

		public override void CreateUniqueParameter() {
			this.Parameters.Clear();
			switch (this.IndexName) {
				case "PK_boletim":
					this.CreateParameter("id");
					break;
			}
		}

		public override void CreateParameters() {
			this.Parameters.Clear();
			switch (this.IndexName) {
				case "PK_boletim":
					this.CreateParameter("id");
					break;
			}
			base.CreateParameters();
		}

		public override string ProviderFilterExpression() {
			return GetFilterExpression(galvorix_boletimItem.CreateItemFields(false, this.GetUniqueKeyFields()));
		}

		public override string[] GetUniqueKeyFields() {
			return new string[] {
			"id",
		};
		}
	}

}
