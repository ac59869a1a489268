/*
 * Runs the district-insert process on a fresh bririvik_castelo database. A named district is
 * written to igreja with its website. A missing name makes the run throw, leaves igreja empty and
 * still removes the session's AllDaos entry.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using Xunit;

namespace PROJETO.Tests
{
	public class DistrictTests : Databases
	{
		/// <summary>
		/// Installs a new HttpContext with an empty in-process session before each run, so the
		/// process has a session to clear. With a null Name the nomeField alias is never added.
		/// </summary>
		private static Processo_Inserir_DistritoProcessProvider Process(string Name)
		{
			var Process = new Processo_Inserir_DistritoProcessProvider(new Processo_Inserir_Distrito());
			HttpContext Context = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
			SessionStateUtility.AddHttpSessionStateToContext(Context, new HttpSessionStateContainer("s", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			HttpContext.Current = Context;
			if (Name != null) Process.AliasVariables.Add("nomeField", Name);
			Process.AliasVariables.Add("websiteField", "norte.example");
			return Process;
		}

		[Fact]
		public void TheDistrictIsInsertedAndTheSessionEntryGoes()
		{
			Process("Distrito Norte").ExecutePreDefinedProcess();
			Assert.Equal("norte.example", Execute("bririvik_castelo", "SELECT website FROM igreja WHERE nome = 'Distrito Norte'"));
			Assert.Null(HttpContext.Current.Session["AllDaos"]);
		}

		[Fact]
		public void ARefusedInsertRollsBackRethrowsAndTheSessionEntryGoes()
		{
			Assert.ThrowsAny<Exception>(() => Process(null).ExecutePreDefinedProcess());
			// SQLite returns COUNT as a long, hence 0L.
			Assert.Equal(0L, Execute("bririvik_castelo", "SELECT COUNT(*) FROM igreja"));
			Assert.Null(HttpContext.Current.Session["AllDaos"]);
		}
	}
}
