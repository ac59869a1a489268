<%@ Page Language="C#" Inherits="PROJETO.DataPages.PrvListaTranferenciaCentroCusto" %>
<html><head><title>Transferências</title></head><body><form runat="server">
<h1>Transferências por centro de custo</h1>
<p>TF_ID <asp:TextBox ID="TF_ID" runat="server" ReadOnly="true" /></p>
<p>Centro de custo <asp:TextBox ID="TF_CENTRO_CUSTO" runat="server" /></p>
<p>Valor <asp:TextBox ID="TF_VALOR" runat="server" /></p>
<p><asp:Button ID="Salvar" runat="server" Text="Salvar" OnClick="Salvar_Click" /> <a href="PrvListaTranferenciaCentroCusto.aspx">Nova</a>
<asp:Label ID="Mensagem" runat="server" ForeColor="Red" /></p>
<asp:GridView ID="ListaTransf_CC" runat="server" AutoGenerateColumns="false" EnableViewState="false">
<Columns><asp:BoundField DataField="TF_ID" HeaderText="TF_ID" /><asp:BoundField DataField="TF_CENTRO_CUSTO" HeaderText="Centro de custo" /><asp:BoundField DataField="TF_VALOR" HeaderText="Valor" /></Columns>
</asp:GridView>
</form></body></html>
