<%@ Page Language="C#" Inherits="PROJETO.DataPages.Email" %>
<html><head><title>E-mails</title></head><body><form runat="server">
<h1>E-mails de contribuição e recibo</h1>
<p>Tipo de contribuição <asp:TextBox ID="ParamTipoContribuicao" runat="server" /></p>
<p>Data <asp:TextBox ID="ParamDataContribuicao" runat="server" /></p>
<p>Rol do membro <asp:TextBox ID="ParamRolMembro" runat="server" /></p>
<p>Valor <asp:TextBox ID="ParamValor" runat="server" /></p>
<p>Forma de pagamento <asp:TextBox ID="ParamForma" runat="server" /></p>
<p>Assunto <asp:TextBox ID="ParamAtualizacao" runat="server" /></p>
<p><asp:Button ID="Comprovante" runat="server" Text="Comprovante de contribuição" OnClick="Comprovante_Click" />
<asp:Button ID="Recibo" runat="server" Text="Recibo do membro" OnClick="Recibo_Click" />
<asp:Label ID="Mensagem" runat="server" ForeColor="Red" /></p>
</form></body></html>
