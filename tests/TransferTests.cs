/*
 * Seeds one transfer, then saves another through the PrvListaTranferenciaCentroCusto page.
 */
using PROJETO.DataPages;
using Xunit;

namespace PROJETO.Tests
{
	public class TransferTests : Databases
	{
		[Fact]
		public void AnInsertLandsOnTheNewTransferAndTheGridListsItsRow()
		{
			Execute("bririvik_castelo", "INSERT INTO TB_TRANSFERENCIA (TF_CENTRO_CUSTO, TF_VALOR) VALUES ('Obras', 10)");
			var Page = new PrvListaTranferenciaCentroCusto();
			var Item = Page.PageProvider.GetDataProviderItem(Page.DataProvider);
			Item["TF_CENTRO_CUSTO"].SetValue("Missões");
			Item["TF_VALOR"].SetValue("150.50");
			Assert.Equal("", Page.SaveItem(Page.PageProvider, Item));

			// The page's item takes the new key, 2 after the seeded 1, held as an int while the
			// grid row holds a long.
			Assert.Equal(2, Page.DataProvider.Item["TF_ID"].Value);
			var Rows = Page.SelectTransfers().Rows;
			// SelectTransfers lists only the new transfer, not the seeded one.
			Assert.Single(Rows);
			Assert.Equal(2L, Rows[0]["TF_ID"]);
			Assert.Equal("Missões", Rows[0]["TF_CENTRO_CUSTO"]);
		}
	}
}
