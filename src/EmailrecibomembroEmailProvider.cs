/*
 * Builds and sends a contribution receipt email to a church member. The constructor loads one
 * member record, filtered by the roll number, and the first church record. The property getters
 * then read names and the email address from those loaded items and fill an HTML template read
 * from disk. Send builds a MailMessage from these properties, adds any queued attachments and
 * delivers it over SMTP, returning false when an IOException is thrown.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Mail;


public class EmailrecibomembroEmailProvider {

	/// <summary>
	/// DestinatarioEmail and DestinatarioNome read from this provider's current item, so the
	/// constructor's SelectItem must have run before they are used.
	/// </summary>
	public PROJETO.DataProviders.bririvik_castelo_membrosDataProvider AUX_membrosProvider;
	public PROJETO.DataProviders.bririvik_castelo_igrejaDataProvider AUX_igrejaProvider;
	private System.Collections.Generic.List<System.Net.Mail.Attachment> attachments;
	private System.Collections.Generic.List<string> destinatarios;
    public string ParamTipoContribuicao = "";
    public string ParamDataContribuicao = "";
    public double ParamRolMembro = 0;
    public string ParamValor = "";
    public string ParamForma = "";
    public string ParamAtualizacao = "";

	public EmailrecibomembroEmailProvider(string ParamTipoContribuicao, string ParamDataContribuicao, double ParamRolMembro, string ParamValor, string ParamForma, string ParamAtualizacao){
		Attachments = new System.Collections.Generic.List<System.Net.Mail.Attachment>();
		Destinatarios = new System.Collections.Generic.List<string>();
        this.ParamTipoContribuicao = ParamTipoContribuicao;
        this.ParamDataContribuicao = ParamDataContribuicao;
        this.ParamRolMembro = ParamRolMembro;
        this.ParamValor = ParamValor;
        this.ParamForma = ParamForma;
        this.ParamAtualizacao = ParamAtualizacao;
		// SetParametersValues must run before SelectItem so that the member lookup is filtered by
		// ParamRolMembro.
		AUX_membrosProvider = new PROJETO.DataProviders.bririvik_castelo_membrosDataProvider(null, "membros", "norlario", "PK_membros", "AUX_membros");
        SetParametersValues(AUX_membrosProvider);
		AUX_membrosProvider.SelectItem(1, PROJETO.DataProviders.FormPositioningEnum.First, false, new PROJETO.DataProviders.bririvik_castelo_membrosItem("norlario"));
		// No index name is given here, so SetParametersValues sets no parameter for this provider
		// and SelectItem takes the first church record.
		AUX_igrejaProvider = new PROJETO.DataProviders.bririvik_castelo_igrejaDataProvider(null, "igreja", "norlario", "", "AUX_igreja");
        SetParametersValues(AUX_igrejaProvider);
		AUX_igrejaProvider.SelectItem(1, PROJETO.DataProviders.FormPositioningEnum.First, false, new PROJETO.DataProviders.bririvik_castelo_igrejaItem("norlario"));
	}

	public void SetParametersValues(PROJETO.DataProviders.GeneralDataProvider Provider){
		// Both the reference check and the index name must match, so any other provider passes
		// through unchanged.
		if (Provider == AUX_membrosProvider && Provider.IndexName == "PK_membros"){
            Provider.Parameters["RolMembro"].Parameter.SetValue(ParamRolMembro);
		}
   	}

	public string DestinatarioEmail{
		get{
		    return ((string)AUX_membrosProvider.Item["Email"].GetValue()).ToString();
		}
	}

	public string DestinatarioNome{
		get{
		    return ((string)AUX_membrosProvider.Item["Nome"].GetValue()).ToString();
		}
	}

	public string RemetenteEmail{
		get{
		    return "suporte@mail.example";
		}
	}

	public string RemetenteNome{
		get{
		    return ((string)AUX_igrejaProvider.Item["nome"].GetValue()).ToString();
		}
	}

	public string Usuario{
		get{
		    return "suporte@mail.example";
		}
	}

	public string Senha{
		get{
		    return "SMTP_PASSWORD_PLACEHOLDER";
		}
	}

	public string Assunto{
		get{
		    return ParamAtualizacao.ToString();
		}
	}

    public string Conteudo{
        get{
            // The path is the application base directory with any trailing backslash trimmed, so
            // "C:\app\" and "C:\app" lead to the same file. A missing file throws IOException,
            // which Send turns into false.
            string strRetorno = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\Finaneiro\\Email\\EmailrecibomembroEmailBody.gwmail");
            // Each Replace substitutes every occurrence of its token, and a token absent from the
            // template leaves the text unchanged.
            strRetorno = strRetorno.Replace("¥", "");
            strRetorno = strRetorno.Replace("ÞDestinatarioNomeÞ", DestinatarioNome);
            strRetorno = strRetorno.Replace("µP456Pµ", ParamTipoContribuicao.ToString());
            strRetorno = strRetorno.Replace("µP457Pµ", ParamDataContribuicao.ToString());
            strRetorno = strRetorno.Replace("µP459Pµ", ParamValor.ToString());
            strRetorno = strRetorno.Replace("µP460Pµ", ParamForma.ToString());
            strRetorno = strRetorno.Replace("µF36832|583832Fµ", AUX_igrejaProvider.Item["nome"].GetValue().ToString());
            strRetorno = strRetorno.Replace("µF36832|591665Fµ", AUX_igrejaProvider.Item["website"].GetValue().ToString());
        	return strRetorno;
        }
    }

	public string Smtp{
		get{
		    return "smtp.gmail.com";
		}
	}

	public int Porta{
		get{
		    return 587;
		}
	}

	public bool SSL{
		get{
		    return true;
		}
	}

	public System.Collections.Generic.List<System.Net.Mail.Attachment> Attachments
	{
		get { return attachments; }
		set { attachments = value; }
	}

	public System.Collections.Generic.List<string> Destinatarios
	{
		get { return destinatarios; }
		set { destinatarios = value; }
	}

	public bool Send(){
		try{
			using MailMessage mensagem = new MailMessage();

			if (Destinatarios.Count == 0){
				string[] enderecos = DestinatarioEmail.Split(',');
				foreach (string s in enderecos){
					MailAddress endereco = new MailAddress(s, DestinatarioNome);
					mensagem.To.Add(endereco);
				}
			}
			else{
				foreach (string d in Destinatarios){
					// Each entry must have the form "Name;address", where index 0 is the display
					// name and index 1 is the address.
					string[] enderecos = d.Split(';');
					MailAddress endereco = new MailAddress(enderecos[1], enderecos[0]);
					mensagem.To.Add(endereco);
				}
			}
			mensagem.From = new MailAddress(RemetenteEmail, RemetenteNome);
            mensagem.Subject = Assunto;
			mensagem.IsBodyHtml = true;
			mensagem.Body = Conteudo;
			// Attachments queued in the Attachments list before Send are added here. Disposing the
			// message also disposes them, so they cannot be reused after Send.
			foreach (Attachment attachment in Attachments){
				mensagem.Attachments.Add(attachment);
			}
			using SmtpClient servidor = new SmtpClient(Smtp, Porta);
			servidor.UseDefaultCredentials = false;
			servidor.Credentials = new NetworkCredential(Usuario, Senha);
			servidor.EnableSsl = SSL;
			servidor.Send(mensagem);
			return true;
		}
		catch (System.IO.IOException){
			return false;
		}
	}
}
