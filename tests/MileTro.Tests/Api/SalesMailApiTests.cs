/*
 * Drives the sales notification and email-queue services against a netDumbster SMTP server on
 * ApiHost.SmtpPort and checks the subject and first addressee of each mail it receives. Each
 * instance takes an eight-character tag from a fresh GUID and puts it in keys, addresses and
 * subjects, so mails from other tests on the same server can be told apart. Received polls the
 * server because some mails arrive after the call returns. The template checks run after the
 * server is disposed and send no mail.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using MileTro.DataModel;
using MileTro.Framework.Messaging;
using MileTro.Framework.Ordering;
using MileTro.Models;
using netDumbster.smtp;
using Xunit;

namespace MileTro.Tests.Api
{
	/// <summary>Mails sent to a loopback SMTP server (App.config's mail settings).</summary>
	public class SalesApiTestsMail
	{
		/// <summary>
		/// Eight hex characters of a new GUID; xUnit makes a new instance for each test, so each
		/// test gets its own tag.
		/// </summary>
		readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		/// <summary>The subjects and first addressees of the mails received, once <paramref name="count"/> of them are about this test's data.</summary>
		internal static string[] Received(SimpleSmtpServer server, string tag, int count)
		{
			// Re-reads the server on every call, so each poll sees mails that have arrived since
			// the last one; an entry is the Subject header, a space, then the first To address,
			// which is the shape the tests' Assert.Contains strings match.
			Func<string[]> mails = () => server.ReceivedEmail.Select(m => m.Headers["Subject"] + " " + m.ToAddresses.First().Address).ToArray();
			// Sleeps in 100 ms steps, at most 100 times (about ten seconds), until count entries
			// contain the tag; on timeout it returns whatever has arrived and leaves the failure
			// to the caller's asserts.
			for (var i = 0; i < 100 && mails().Count(m => m.Contains(tag)) < count; i++) Thread.Sleep(100);
			return mails();
		}

		[Fact]
		public void OrderShippedAndReceiptMailsSent()
		{
			int orderID;
			using (var db = new MileTroEntities())
			{
				var contact = new Contact { FirstName = "Ann", LastName = "Lee", Email1 = "ann" + Tag + "@localhost", Active = true, CreatedDate = DateTime.Now };
				// Saved straight through MileTroEntities so the order has a real ID before any
				// service call; one contact is both billing and shipping, so both mails go to the
				// tagged address.
				var order = db.SalesOrders.Add(new SalesOrder { CustomKey = "SOM" + Tag, StatusID = 1, Total = 20m, SubtotalItems = 20m, BillingContact = contact, ShippingContact = contact, Active = true, CreatedDate = DateTime.Now });
				db.SaveChanges();
				orderID = order.ID;
			}
			using (var server = SimpleSmtpServer.Start(ApiHost.SmtpPort))
			{
				var notifications = ApiHost.Service<SalesOrderNotificationService>();
				var session = SalesApiTests.NewSession();
				SalesApiTests.SignIn(session);
				SalesApiTests.S<SalesOrderNotificationService>(session).Any(new SendUserRegistrationNotification { Email = "Confirmation" });
				// Reads the newest mail at once without polling, and matches on its raw data
				// rather than on the tag.
				Assert.Contains("with MileTro.", server.ReceivedEmail.Last().Data);
				notifications.Any(new SendShippedNotification { ID = orderID });
				Assert.True(notifications.Any(new SendReceiptNotificationWithEmail { OrderID = orderID, Email = "ann" + Tag + "@localhost" }));
				// The shipped mail and the receipt mail both go to the tagged address, so waiting
				// for two tagged entries covers both.
				var mails = Received(server, Tag, 2);
				Assert.Contains("Your order has shipped ann" + Tag + "@localhost", mails);
				Assert.Contains("Your payment receipt ann" + Tag + "@localhost", mails);
			}
		}

		[Fact]
		public void QueuedMailSentByTheTimer_TemplatesKept()
		{
			using (var server = SimpleSmtpServer.Start(ApiHost.SmtpPort))
			{
				var queue = ApiHost.Service<EmailQueueService>();
				var queued = queue.Any(new AddEmailToQueue
				{
					AddressFrom = "noreply@localhost", AddressesTo = "ann@localhost", Subject = "Hello " + Tag, Body = "<p>Hi</p>", IsHtml = true, Active = true,
				});
				// A newly queued mail reads back with status Unprocessed and type General.
				Assert.Equal("Unprocessed General", queued.StatusName + " " + queued.TypeName);
				Assert.Equal("Hello " + Tag, queue.Any(new GetEmailQueue { ID = queued.ID.Value }).Subject);
				Assert.True(queue.Any(new SetupEmailBatchTimer { Milliseconds = 200, BatchSize = 10 }));
				Assert.True(ApiHost.Service<EmailQueueService>().Any(new StartEmailBatchTimer())); // each request has its own service
				var mails = Received(server, Tag, 1);
				ApiHost.Service<EmailQueueService>().Any(new StopEmailBatchTimer());
				Assert.Contains("Hello " + Tag + " ann@localhost", mails);
			}

			var templates = ApiHost.Service<EmailTemplateService>();
			var template = templates.Any(new CreateEmailTemplate { CustomKey = "TPL" + Tag, Name = "G4 " + Tag, Subject = "Hi {{FirstName}}", Body = "<p>Hi</p>", Active = true });
			Assert.Equal("Hi {{FirstName}}", templates.Any(new GetEmailTemplateByKey { Key = "TPL" + Tag }).Subject);
			// Reusing the custom key makes create throw InvalidDataException; after deactivation
			// the template no longer appears in the key search.
			Assert.Throws<InvalidDataException>(() => templates.Any(new CreateEmailTemplate { CustomKey = "TPL" + Tag, Name = "Again", Active = true }));
			Assert.True(templates.Any(new DeactivateEmailTemplate { ID = template.ID.Value }));
			Assert.Empty(templates.Any(new GetEmailTemplates { CustomKey = "TPL" + Tag }).Results);
		}
	}
}
