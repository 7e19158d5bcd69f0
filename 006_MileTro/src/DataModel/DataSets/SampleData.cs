/*
 * Adds one sample account with its contact, address and user, built on the DefaultData lookup
 * rows. It adds nothing if the sample account (CustomKey "SAMPLE") is already there.
 */
using System;
using System.Linq;

namespace MileTro.DataModel.DataSets
{
	/// <summary>
	/// Defines the <see cref="SampleData" />
	/// </summary>
	public class SampleData
	{
		private readonly MileTroEntities context;

		public SampleData(MileTroEntities context)
		{
			this.context = context;
		}

		public void Populate()
		{
			if (context.Accounts.Any(a => a.CustomKey == "SAMPLE")) return;
			var date = new DateTime(2016, 01, 01);
			var address = new Address { Active = true, CustomKey = "SAMPLE", CreatedDate = date, Name = "Sample Address", Street1 = "1 Main Street", City = "Springfield", PostalCode = "00000" };
			var contact = new Contact { Active = true, CustomKey = "SAMPLE", CreatedDate = date, FirstName = "Sample", LastName = "User", FullName = "Sample User", Email1 = "sample@example.com", Address = address, TypeID = context.ContactTypes.First(t => t.Name == "User").ID };
			var account = new Account { Active = true, CustomKey = "SAMPLE", CreatedDate = date, Name = "Sample Account", Contact = contact, TypeID = context.AccountTypes.First().ID, StatusID = context.AccountStatuses.First().ID };
			context.Users.Add(new User { Active = true, CustomKey = "SAMPLE", CreatedDate = date, UserName = "sample", Contact = contact, Account = account, TypeID = context.UserTypes.First(t => t.Name == "Customer").ID, StatusID = context.UserStatuses.First(s => s.Name == "Registered").ID });
			context.SaveChanges();
		}
	}
}
