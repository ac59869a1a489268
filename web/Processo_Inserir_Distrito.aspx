<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Inserir_Distrito" %>
<html><head><title>Inserir distrito</title></head><body><form runat="server">
<h1>Inserir distrito</h1>
<p>Nome <asp:TextBox ID="nome" runat="server" /></p>
<p>Website <asp:TextBox ID="website" runat="server" /></p>
<p><asp:Button ID="Inserir" runat="server" Text="Inserir" OnClick="Inserir_Click" />
<asp:Label ID="Mensagem" runat="server" ForeColor="Red" /></p>
</form></body></html>
