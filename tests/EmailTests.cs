/*
 * Sends the two receipt emails for real and reads each one back from the Maildir. The constructor
 * first seeds members 1 and 2 and two churches into both bririvik_castelo and norlario. Delivered
 * finds the single new message by comparing the folder before and after a send, and decodes a
 * base64 body so assertions can match plain text. The tests check the recipient picked by member
 * id, sender and footer taken from the first church, the subject, the filled-in body, and how an
 * added Destinatarios entry replaces the member's address.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using Xunit;

namespace PROJETO.Tests
{
	/// <summary>
	/// The senders deliver to the SMTP stand-in that the test command starts; its Maildir is MAILDIR.
	/// </summary>
	public class EmailTests : Databases
	{
		/// <summary>
		/// Read once for the class. If MAILDIR is unset the variable is null, and Path.Combine then
		/// throws as soon as the class is first used.
		/// </summary>
		private static readonly string Maildir = Path.Combine(Environment.GetEnvironmentVariable("MAILDIR"), "new");

		public EmailTests()
		{
			foreach (string Database in new[] { "bririvik_castelo", "norlario" })
				Execute(Database, "INSERT INTO membros VALUES (1, 'Ana', 'ana@igreja.example'), (2, 'Rui', 'rui@igreja.example'); INSERT INTO igreja VALUES ('Igreja Central', 'central.example'), ('Igreja Sul', 'sul.example')");
		}

		/// <summary>
		/// The one message that Send delivers, with its body decoded.
		/// </summary>
		private static string Delivered(Func<bool> Send)
		{
			// A Maildir that does not exist yet counts as holding no earlier messages.
			string[] Before = Directory.Exists(Maildir) ? Directory.GetFiles(Maildir) : new string[0];
			Assert.True(Send());
			string Message = File.ReadAllText(Directory.GetFiles(Maildir).Except(Before).Single());
			// Splits at the first blank line only, so Parts[0] holds the headers and Parts[1] the
			// whole body. The body is decoded only when the headers mention base64; otherwise the
			// raw message is returned unchanged.
			string[] Parts = Message.Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
			return Parts[0].Contains("base64") ? Parts[0] + "\n\n" + Encoding.UTF8.GetString(Convert.FromBase64String(Parts[1])) : Message;
		}

		[Fact]
		public void TheContributionReceiptReachesTheMemberWithEveryPlaceholderReplaced()
		{
			string Message = Delivered(() => new EmailComprovanteContribuicaoEmailProvider("Dizimo", "2026-12-13", 2, "150,00", "PIX", "Comprovante").Send());
			Assert.Contains("To: \"Rui\" <rui@igreja.example>", Message);
			Assert.Contains("From: \"Igreja Central\" <", Message);
			Assert.Contains("Subject: Comprovante", Message);
			Assert.Contains("Prezado(a) Rui,", Message);
			Assert.Contains("Dizimo em 2026-12-13, no valor de 150,00, por PIX.", Message);
			Assert.Contains("Igreja Central - central.example", Message);
			// No µ may remain anywhere in the message once the placeholders are filled in.
			Assert.DoesNotContain("µ", Message);
		}

		[Fact]
		public void TheMemberReceiptReachesTheMemberWithEveryPlaceholderReplaced()
		{
			string Message = Delivered(() => new EmailrecibomembroEmailProvider("Oferta", "2026-12-14", 1, "30,00", "Dinheiro", "Recibo").Send());
			Assert.Contains("To: \"Ana\" <ana@igreja.example>", Message);
			Assert.Contains("From: \"Igreja Central\" <", Message);
			Assert.Contains("Subject: Recibo", Message);
			Assert.Contains("Prezado(a) Ana,", Message);
			Assert.Contains("Recibo: Oferta de 2026-12-14, valor 30,00, forma Dinheiro.", Message);
			Assert.Contains("Igreja Central - central.example", Message);
			Assert.DoesNotContain("µ", Message);
		}

		[Fact]
		public void RecipientsReplaceTheMembersAddressAndAnEntryWithoutSemicolonThrows()
		{
			var Sender = new EmailrecibomembroEmailProvider("Oferta", "2026-12-14", 1, "30,00", "Dinheiro", "Recibo");
			Sender.Destinatarios.Add("Tesouraria;tesouraria@igreja.example");
			Assert.Contains("To: \"Tesouraria\" <tesouraria@igreja.example>", Delivered(Sender.Send));
			// An entry is expected as name;address, so one without a semicolon makes Send fail
			// with IndexOutOfRangeException.
			Sender.Destinatarios.Add("sem-ponto-e-virgula");
			Assert.Throws<IndexOutOfRangeException>(() => Sender.Send());
		}
	}
}
