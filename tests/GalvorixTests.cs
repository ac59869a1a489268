/*
 * Reads the galvorix database through its generated data providers: one bulletin selected by its
 * id parameter, the CONS_TIPO totals and the VV_SUPERVISAO view. Each provider is built with a
 * Consultas page, its table or view name, the database name, a key name ('' for the totals and the
 * view) and one more name.
 */
using System.Collections.Generic;
using System.Linq;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using Xunit;

namespace PROJETO.Tests
{
	public class GalvorixTests : Databases
	{
		[Fact]
		public void TheBulletinOfTheGivenIdComesBackWithItsFields()
		{
			Execute("galvorix", "INSERT INTO boletim (id, semana, titulo, Autor) VALUES (1, 50, 'Advento', 'Ana'), (2, 51, 'Natal', 'Rui')");
			var Provider = new galvorix_boletimDataProvider(new Consultas(), "boletim", "galvorix", "PK_boletim", "Boletim");
			Provider.Parameters["id"].Parameter.SetValue("2");
			// With id set to 2, the first position lands on the Natal row, so the fields read back
			// are that row's. semana comes back as an int, 51.
			Assert.True(Provider.SelectItem(1, FormPositioningEnum.First, false, new galvorix_boletimItem("galvorix")));
			Assert.Equal("Natal", Provider["titulo"].Value);
			Assert.Equal(51, Provider["semana"].Value);
			Assert.Equal("Rui", Provider["Autor"].Value);
		}

		[Fact]
		public void TheTotalsAndTheSupervisionViewComeBack()
		{
			Execute("galvorix", "INSERT INTO CONS_TIPO VALUES ('Dízimo', 1500.75, 2026); INSERT INTO TB_LOGIN_USER VALUES ('sup', 'Supervisores', 'x', 'Carlos', '')");
			var Totals = new galvorix_CONS_TIPODataProvider(new Consultas(), "CONS_TIPO", "galvorix", "", "CONS_TIPO").SelectItems().Rows[0];
			// The amount is converted to decimal before comparing, so only its value counts, not
			// the type the provider returns. The year comes back as a long.
			Assert.Equal(new object[] { "Dízimo", 1500.75m, 2026L }, Totals.ItemArray.Select((Value, Column) => Column == 1 ? System.Convert.ToDecimal(Value) : Value));
			var Supervision = new galvorix_VV_SUPERVISAODataProvider(new Consultas(), "VV_SUPERVISAO", "galvorix", "", "VV_SUPERVISAO").SelectItems().Rows;
			Assert.Equal("Carlos", Supervision.Cast<System.Data.DataRow>().Single()["LOGIN_USER_NAME"]);
		}

		[Fact]
		public void TheTotalsItemFieldsFollowTheNamesGivenAndAnUnknownNameThrows()
		{
			// CreateItemFields keeps the order of the names it is given, and throws
			// KeyNotFoundException for a name the item does not have.
			Assert.Equal(new[] { "TOTAL", "LANC_TIPO" }, galvorix_CONS_TIPOItem.CreateItemFields(false, "TOTAL", "LANC_TIPO").Keys);
			Assert.Throws<KeyNotFoundException>(() => galvorix_CONS_TIPOItem.CreateItemFields(false, "VALOR"));
			// The totals provider adds no filter expression of its own.
			Assert.Equal("", new galvorix_CONS_TIPODataProvider(new Consultas(), "CONS_TIPO", "galvorix", "", "CONS_TIPO").ProviderFilterExpression());
		}
	}
}
