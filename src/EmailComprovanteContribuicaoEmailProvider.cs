/*
 * Builds and sends a contribution receipt e-mail for one member. The constructor copies the
 * receipt values, then loads the member row filtered by ParamRolMembro and the first church row.
 * The properties read those rows to get the recipient, the sender name and the values placed into
 * the HTML body template. Send puts the message together from the properties and the Destinatarios
 * and Attachments lists, then hands it to an SmtpClient.
 */
using System;
using System.Data;
using System.Web;
using System.Net.Mail;
using System.Data.OleDb;
using COMPONENTS.Data;
using COMPONENTS.Web;
using System.Collections.Generic;
using DataAccessLayer.Forms;
using DataAccessLayer.Grids;
using System.Web.DynamicData;
using Telerik.Web.UI;
using Telerik.Reporting;
using ReportServer;
using Telerik.ReportViewer.Html5.WebForms;
using PROJETO.DataProviders;
using System.Web.Hosting;
using System.Runtime.Serialization.Formatters.Soap;
using System.Data.Odbc;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using Newtonsoft.Json;
using System.Media;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI.WebControls;

public class EmailComprovanteContribuicaoEmailProvider: System.Object
{
public PROJETO.DataProviders.bririvik_castelo_membrosDataProvider AUX_membrosProvider;
public PROJETO.DataProviders.bririvik_castelo_igrejaDataProvider AUX_igrejaProvider;

/// <summary>
/// These values are kept as given and pasted into the subject and body. ParamRolMembro is the only
/// one used to pick a database row.
/// </summary>
public string ParamTipoContribuicao="";
public string ParamDataContribuicao="";
public double ParamRolMembro=0;
public string ParamValor="";
public string ParamForma="";
public string ParamAtualizacao="";

public EmailComprovanteContribuicaoEmailProvider(string ParamTipoContribuicao,string ParamDataContribuicao,double ParamRolMembro,string ParamValor,string ParamForma,string ParamAtualizacao)
{
// The lists start empty. An empty Destinatarios makes Send fall back to the member's stored
// e-mail.
this.Attachments=new List<Attachment>();
this.Destinatarios=new List<string>();
this.ParamTipoContribuicao=ParamTipoContribuicao;
this.ParamDataContribuicao=ParamDataContribuicao;
this.ParamRolMembro=ParamRolMembro;
this.ParamValor=ParamValor;
this.ParamForma=ParamForma;
this.ParamAtualizacao=ParamAtualizacao;
// Each provider is assigned to its field before SetParametersValues runs. SetParametersValues
// matches the member provider by reference, so reversing these steps would leave RolMembro unset.
AUX_membrosProvider=new PROJETO.DataProviders.bririvik_castelo_membrosDataProvider(null,"membros","bririvik_castelo","PK_membros","AUX_membros");
SetParametersValues(AUX_membrosProvider);
// SelectItem runs after the parameter is set, so the loaded member row is the one whose RolMembro
// equals ParamRolMembro.
AUX_membrosProvider.SelectItem(1,FormPositioningEnum.First,false,new bririvik_castelo_membrosItem("bririvik_castelo"));
AUX_igrejaProvider=new PROJETO.DataProviders.bririvik_castelo_igrejaDataProvider(null,"igreja","bririvik_castelo","","AUX_igreja");
// Nothing is set for this provider, so SelectItem loads the first igreja row it finds.
SetParametersValues(AUX_igrejaProvider);
AUX_igrejaProvider.SelectItem(1,FormPositioningEnum.First,false,new bririvik_castelo_igrejaItem("bririvik_castelo"));
}

public void SetParametersValues(PROJETO.DataProviders.GeneralDataProvider Provider)
{
// The check needs both the member provider instance and the PK_membros index. Any other provider
// passes through unchanged.
if (Provider == AUX_membrosProvider && Provider.IndexName=="PK_membros" ) 
{
Provider.Parameters["RolMembro"].Parameter.SetValue(ParamRolMembro);
}

}


//##################INICIO GENERICC####################
public System.String DestinatarioEmail {
get
{
// Each read goes back to the loaded member row. The value may hold several addresses separated by
// commas, and Send splits on them.
return AUX_membrosProvider.Item["Email"].GetValue().ToString();
}
}
public System.String DestinatarioNome {
get
{
return AUX_membrosProvider.Item["Nome"].GetValue().ToString();
}
}
public System.String RemetenteEmail {
get
{
return "suporte@contribuicoes.example";
}
}
public System.String RemetenteNome {
get
{
return AUX_igrejaProvider.Item["nome"].GetValue().ToString();
}
}
public System.String Usuario {
get
{
return "suporte@contribuicoes.example";
}
}
public System.String Senha {
get
{
return "SMTP_PASSWORD_PLACEHOLDER";
}
}
public System.String Assunto {
get
{
// The subject comes from ParamAtualizacao, not from the contribution type.
return ParamAtualizacao.ToString();
}
}
public System.String Conteudo {
get
{
// The file is read again on every access. A missing file or folder raises an IOException subclass,
// and Send turns that into false.
string Msg=System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\')+"\\Finaneiro\\Email\\EmailComprovanteContribuicaoEmailBody.gwmail");


Msg=Msg.Replace("¥","");

// Every token is replaced by plain text substitution. A token that is missing from the template is
// simply not filled, and no error is raised.
Msg=Msg.Replace("ÞDestinatarioNomeÞ",DestinatarioNome);
Msg=Msg.Replace("µP320Pµ",ParamTipoContribuicao.ToString());
Msg=Msg.Replace("µP321Pµ",ParamDataContribuicao.ToString());
Msg=Msg.Replace("µP323Pµ",ParamValor.ToString());
Msg=Msg.Replace("µP324Pµ",ParamForma.ToString());
Msg=Msg.Replace("µF36362|583832Fµ",AUX_igrejaProvider.Item["nome"].GetValue().ToString());
Msg=Msg.Replace("µF36362|591665Fµ",AUX_igrejaProvider.Item["website"].GetValue().ToString());
return Msg;
}
}
public System.String Smtp {
get
{
return "smtp.gmail.com";
}
}
public System.Int32 Porta {
get
{
return 587;
}
}
public System.Boolean SSL {
get
{
return true;
}
}
public List<Attachment> Attachments {get; set;}
public List<string> Destinatarios {get; set;}
public Boolean Send()
{
try
{
    using MailMessage mail = new MailMessage();
    // With no explicit recipients, "a,b" in the member's Email field becomes two To entries with
    // the same DestinatarioNome.
    if (Destinatarios.Count == 0)
    {
        string[] emails = DestinatarioEmail.Split(',');
        foreach (string email in emails)
        {
            MailAddress mailAddress = new MailAddress(email, DestinatarioNome);
            mail.To.Add(mailAddress);
        }
    }
    else
    {
        foreach (string Destinatario in Destinatarios)
        {
            // Each entry must read "Name;address". Index 0 is the display name and index 1 is the
            // address. An entry with no ';' throws IndexOutOfRangeException.
            string[] arrEmail = Destinatario.Split(';');
            MailAddress mailAddress = new MailAddress(arrEmail[1], arrEmail[0]);
            mail.To.Add(mailAddress);
        }
    }
    mail.From = new MailAddress(RemetenteEmail, RemetenteNome);
    mail.Subject = Assunto;
    mail.IsBodyHtml = true;
    mail.Body = Conteudo;
    // The Attachment objects go into the message, and disposing the message at the end of the
    // using block disposes them too.
    foreach (Attachment at in Attachments)
    {
        mail.Attachments.Add(at);
    }
    using SmtpClient smtp = new SmtpClient(Smtp,Porta);
    smtp.UseDefaultCredentials = false;
    smtp.Credentials = new System.Net.NetworkCredential(
        Usuario, Senha);
    // With port 587 and EnableSsl true, SmtpClient upgrades the connection through STARTTLS.
    smtp.EnableSsl = SSL;
    smtp.Send(mail);
    return true;
}
catch (IOException)
{
    // Only IOException becomes false. Bad addresses and SMTP errors propagate to the caller.
    return false;
}
}
//##################FIM GENERICC####################
}
