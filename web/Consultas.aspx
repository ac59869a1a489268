<%@ Page Language="C#" Inherits="PROJETO.DataPages.Consultas" EnableViewState="false" %>
<html><head><title>Consultas</title></head><body><form runat="server">
<h1>Boletim</h1>
<asp:Label ID="Mensagem" runat="server" ForeColor="Red" />
<asp:GridView ID="Boletim" runat="server" />
<h1>Totais por tipo e ano</h1>
<asp:GridView ID="CONS_TIPO" runat="server" />
<h1>Supervisão</h1>
<asp:GridView ID="VV_SUPERVISAO" runat="server" />
</form></body></html>
