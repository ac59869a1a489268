/*
 * Saves the page's text boxes as a TB_LOGIN_USER record of norlario and loads a chosen grid row
 * back into the boxes for editing. PageState in ViewState decides whether Salvar inserts or
 * updates.
 */
using System;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	/// <summary>
	/// Registers and edits the financial users of norlario, listed in the grid.
	/// </summary>
	public class CadatrarUsuarioFinaneiro : GeneralDataPage
	{
		protected Label Mensagem;
		protected GridView Grid1;
		public TB_LOGIN_USERPageProvider PageProvider;

		public CadatrarUsuarioFinaneiro()
		{
			TableName = "TB_LOGIN_USER";
			DatabaseName = "norlario";
			PageProvider = new TB_LOGIN_USERPageProvider(this);
		}

		protected void Salvar_Click(object sender, EventArgs e)
		{
			// SaveItem returns "" on success, which clears the message. Otherwise it returns the
			// validation errors or the exception's message.
			Mensagem.Text = SaveItem(PageProvider, LoadItemFromControl(true));
		}

		protected void Grid1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// FindRecord switches the index to LOGIN_USER_PK, rebuilds the key parameters, gives
			// them the row's DataKey in order and loads the first match into DataProvider.Item.
			DataProvider.FindRecord("LOGIN_USER_PK", false, Grid1.SelectedDataKey.Value.ToString());
			ShowItem(DataProvider.Item);
			// From here on Salvar updates this record instead of inserting a new one.
			PageState = FormStateEnum.Edit;
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Binding in OnPreRender, after the click handlers have run, lets the grid show a row
			// saved in the same request.
			Grid1.DataSource = PageProvider.CadatrarUsuarioFinaneiroPage_Grid1Provider.SelectItems();
			Grid1.DataBind();
			base.OnPreRender(e);
		}
	}
}
