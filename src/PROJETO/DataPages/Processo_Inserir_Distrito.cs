/*
 * Copies the page's nome and website boxes into alias variables nomeField and websiteField, runs
 * the district process and shows either success or the exception's message.
 */
using System;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	/// <summary>
	/// Inserts a district into igreja of bririvik_castelo through the PrvInserirDistrito process.
	/// </summary>
	public class Processo_Inserir_Distrito : GeneralDataPage
	{
		protected Label Mensagem;

		protected void Inserir_Click(object sender, EventArgs e)
		{
			Processo_Inserir_DistritoProcessProvider Processo = new Processo_Inserir_DistritoProcessProvider(this);
			// FillItem reads only boxes whose ids match the item's fields, so a missing box leaves
			// its field null.
			Processo.AliasVariables = GetAliasVariables(FillItem(new bririvik_castelo_igrejaItem("bririvik_castelo")));
			try
			{
				Processo.ExecutePreDefinedProcess();
				Mensagem.Text = "Distrito inserido.";
			}
			catch (Exception Error)
			{
				Mensagem.Text = Error.Message;
			}
		}
	}
}
