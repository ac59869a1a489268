<%@ Page Language="C#" Inherits="PROJETO.DataPages.CadatrarUsuarioFinaneiro" %>
<html><head><title>Usuários financeiros</title></head><body><form runat="server">
<h1>Usuários financeiros</h1>
<p>Login <asp:TextBox ID="LOGIN_USER_LOGIN" runat="server" /></p>
<p>Nome <asp:TextBox ID="LOGIN_USER_NAME" runat="server" /></p>
<p>Observações <asp:TextBox ID="LOGIN_USER_OBS" runat="server" /></p>
<p><asp:Button ID="Salvar" runat="server" Text="Salvar" OnClick="Salvar_Click" /> <a href="CadatrarUsuarioFinaneiro.aspx">Novo</a>
<asp:Label ID="Mensagem" runat="server" ForeColor="Red" /></p>
<asp:GridView ID="Grid1" runat="server" AutoGenerateColumns="false" AutoGenerateSelectButton="true" DataKeyNames="LOGIN_USER_LOGIN" OnSelectedIndexChanged="Grid1_SelectedIndexChanged">
<Columns><asp:BoundField DataField="LOGIN_USER_LOGIN" HeaderText="Login" /><asp:BoundField DataField="LOGIN_USER_NAME" HeaderText="Nome" /><asp:BoundField DataField="LOGIN_USER_OBS" HeaderText="Observações" /></Columns>
</asp:GridView>
</form></body></html>
