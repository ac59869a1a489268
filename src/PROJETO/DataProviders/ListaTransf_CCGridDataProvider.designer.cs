using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// The ListaTransf_CC grid: the transfers of TB_TRANSFERENCIA whose TF_ID its page sets.
	/// </summary>
	public class ListaTransf_CCGridDataProvider : GeneralGridProvider
	{
		private bririvik_castelo_TB_TRANSFERENCIADataProvider _DataProvider;
		public PrvListaTranferenciaCentroCustoPageProvider ParentPageProvider;

		public override GeneralDataProvider DataProvider
		{
			get { return this._DataProvider; }
			set { this._DataProvider = value as bririvik_castelo_TB_TRANSFERENCIADataProvider; }
		}

		public override string TableName
		{
			get { return "TB_TRANSFERENCIA"; }
		}

		public override string DatabaseName
		{
			get { return "bririvik_castelo"; }
		}

		public ListaTransf_CCGridDataProvider(PrvListaTranferenciaCentroCustoPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			this.DataProvider = new bririvik_castelo_TB_TRANSFERENCIADataProvider(this, this.TableName, this.DatabaseName, "", "ListaTransf_CC");
			this.MainProvider = this;
			this.MainProvider.DataProvider.PageProvider = this;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return new bririvik_castelo_TB_TRANSFERENCIAItem(this.DatabaseName);
		}

		public override void FillAuxiliarTables()
		{
		}
	}
}
