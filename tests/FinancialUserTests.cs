/*
 * Saves users through the CadatrarUsuarioFinaneiro page against norlario and checks what lands in
 * TB_LOGIN_USER. Save fills login, name and observations on the page's current item and returns
 * SaveItem's message, where an empty string means the save succeeded.
 */
using PROJETO.DataPages;
using Xunit;

namespace PROJETO.Tests
{
	public class FinancialUserTests : Databases
	{
		private static string Save(CadatrarUsuarioFinaneiro Page, string Login, string Name, string Observations)
		{
			var Item = Page.PageProvider.GetDataProviderItem(Page.DataProvider);
			Item["LOGIN_USER_LOGIN"].SetValue(Login);
			Item["LOGIN_USER_NAME"].SetValue(Name);
			Item["LOGIN_USER_OBS"].SetValue(Observations);
			return Page.SaveItem(Page.PageProvider, Item);
		}

		[Fact]
		public void NewUserGetsTheGivenGroupAndPasswordAndAnEditKeepsThePassword()
		{
			var Page = new CadatrarUsuarioFinaneiro();
			Assert.Equal("", Save(Page, "ana", "Ana", "tesoureira"));
			Assert.Equal("ana", Page.DataProvider.Item["LOGIN_USER_LOGIN"].Value);
			// A new user is stored with this fixed group and password value, although Save never
			// sets either.
			Assert.Equal("jsAEzMSCxIoAhA==", Execute("norlario", "SELECT LOGIN_GROUP_NAME FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'ana'"));
			Assert.Equal("KSFn==", Execute("norlario", "SELECT LOGIN_USER_PASSWORD FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'ana'"));

			Assert.Equal("", Save(Page, "ana", "Ana Maria", "auditora"));
			Assert.Equal("Ana Maria", Execute("norlario", "SELECT LOGIN_USER_NAME FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'ana'"));
			// Saving the same login again updates the name but keeps the password as first stored.
			// The grid still lists a single row.
			Assert.Equal("KSFn==", Execute("norlario", "SELECT LOGIN_USER_PASSWORD FROM TB_LOGIN_USER WHERE LOGIN_USER_LOGIN = 'ana'"));
			Assert.Equal(1, Page.PageProvider.CadatrarUsuarioFinaneiroPage_Grid1Provider.SelectItems().Rows.Count);
		}

		[Fact]
		public void EmptyObservationsAreRefusedAndNothingIsWritten()
		{
			// Observations made of a single space count as empty: the page returns this message
			// and writes no row.
			Assert.Equal("Observações não pode ser vazio!", Save(new CadatrarUsuarioFinaneiro(), "rui", "Rui", " "));
			Assert.Equal(0L, Execute("norlario", "SELECT COUNT(*) FROM TB_LOGIN_USER"));
		}
	}
}
