/*
 * Each button builds an e-mail provider from the six text boxes and passes the work to Send, which
 * turns the result or any exception into the page message.
 */
using System;
using System.Globalization;
using System.Web.UI.WebControls;

namespace PROJETO.DataPages
{
	/// <summary>
	/// Sends a member the contribution receipt (bririvik_castelo) or the member receipt (norlario).
	/// </summary>
	public class Email : GeneralDataPage
	{
		protected Label Mensagem;
		protected TextBox ParamTipoContribuicao, ParamDataContribuicao, ParamRolMembro, ParamValor, ParamForma, ParamAtualizacao;

		protected void Comprovante_Click(object sender, EventArgs e)
		{
			// Because the provider is built inside the delegate, a bad RolMembro or a failing
			// constructor throws within Send's try instead of out of the click handler.
			Send(delegate { return new EmailComprovanteContribuicaoEmailProvider(ParamTipoContribuicao.Text, ParamDataContribuicao.Text, RolMembro(), ParamValor.Text, ParamForma.Text, ParamAtualizacao.Text).Send(); });
		}

		protected void Recibo_Click(object sender, EventArgs e)
		{
			Send(delegate { return new EmailrecibomembroEmailProvider(ParamTipoContribuicao.Text, ParamDataContribuicao.Text, RolMembro(), ParamValor.Text, ParamForma.Text, ParamAtualizacao.Text).Send(); });
		}

		private double RolMembro()
		{
			// Invariant culture reads a dot as the decimal point, so "12.5" gives 12.5. An empty
			// box throws FormatException, whose message Send shows.
			return Convert.ToDouble(ParamRolMembro.Text, CultureInfo.InvariantCulture);
		}

		private void Send(Func<bool> Sender)
		{
			try
			{
				Mensagem.Text = Sender() ? "E-mail enviado." : "E-mail não enviado.";
			}
			catch (Exception Error)
			{
				Mensagem.Text = Error.Message;
			}
		}
	}
}
