using System;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	/// <summary>
	/// Adds a transfer of bririvik_castelo and lists, in ListaTransf_CC, the transfers of its TF_ID.
	/// </summary>
	public class PrvListaTranferenciaCentroCusto : GeneralDataPage
	{
		protected Label Mensagem;
		protected GridView ListaTransf_CC;
		public PrvListaTranferenciaCentroCustoPageProvider PageProvider;

		public PrvListaTranferenciaCentroCusto()
		{
			TableName = "TB_TRANSFERENCIA";
			DatabaseName = "bririvik_castelo";
			PageProvider = new PrvListaTranferenciaCentroCustoPageProvider(this);
		}

		protected void Salvar_Click(object sender, EventArgs e)
		{
			Mensagem.Text = SaveItem(PageProvider, LoadItemFromControl(true));
		}

		protected override void OnPreRender(EventArgs e)
		{
			ListaTransf_CC.DataSource = SelectTransfers();
			ListaTransf_CC.DataBind();
			base.OnPreRender(e);
		}

		/// <summary>
		/// The grid's rows: those of the transfer the page stands on.
		/// </summary>
		public System.Data.DataTable SelectTransfers()
		{
			if (DataProvider.Item != null)
				PageProvider.ListaTransf_CCProvider.DataProvider.Parameters["TF_ID"].Parameter.SetValue(DataProvider.Item["TF_ID"].Value);
			return PageProvider.ListaTransf_CCProvider.SelectItems();
		}
	}
}
