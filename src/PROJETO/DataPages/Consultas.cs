/*
 * Fills three galvorix grids on each load. Boletim shows one bulletin as rows of field name and
 * formatted value. CONS_TIPO and VV_SUPERVISAO show what their providers select.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	/// <summary>
	/// The galvorix lists: the bulletin whose id the request names, the totals by type and the supervision view.
	/// </summary>
	public class Consultas : GeneralDataPage
	{
		protected Label Mensagem;
		protected GridView Boletim, CONS_TIPO, VV_SUPERVISAO;

		protected override void OnLoad(EventArgs e)
		{
			galvorix_boletimDataProvider BoletimProvider = new galvorix_boletimDataProvider(this, "boletim", "galvorix", "PK_boletim", "Boletim");
			try
			{
				// A missing id gives null. An empty id leaves a non-text field empty. Text that
				// the field's type can't convert throws FormatException, which is caught below.
				BoletimProvider.Parameters["id"].Parameter.SetValue(Request.QueryString["id"]);
				// The null check is needed because SelectItems drops a parameter with no value.
				// Without it, a request with no id would select every row and show the first.
				if (BoletimProvider.Parameters["id"].Parameter.Value != null && BoletimProvider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_boletimItem("galvorix")))
					Boletim.DataSource = BoletimProvider.Item.Fields.Values.Select(Field => new { Campo = Field.Name, Valor = Field.GetFormattedValue() });
				else
					Mensagem.Text = "Boletim não encontrado.";
			}
			catch (FormatException)
			{
				Mensagem.Text = "Boletim não encontrado.";
			}
			// With an empty index name, the base CreateUniqueParameter adds no key parameter, so
			// unless the provider adds one, the select has no WHERE clause.
			CONS_TIPO.DataSource = new galvorix_CONS_TIPODataProvider(this, "CONS_TIPO", "galvorix", "", "CONS_TIPO").SelectItems();
			VV_SUPERVISAO.DataSource = new galvorix_VV_SUPERVISAODataProvider(this, "VV_SUPERVISAO", "galvorix", "", "VV_SUPERVISAO").SelectItems();
			// One DataBind binds all three grids after their sources are set. A bulletin that
			// isn't found leaves Boletim without a source.
			DataBind();
			base.OnLoad(e);
		}
	}
}
