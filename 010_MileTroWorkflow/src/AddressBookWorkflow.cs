/*
 * Reads and edits an account's AccountAddress rows through EntityContext. Create and update copy
 * the model onto the entity, then ClearFlags takes the primary and billing flags away from the
 * account's other active rows. After that, SavePrimaryUnitOfWork writes every change in one save.
 * Deactivation only marks a row inactive, and GetAddressBook returns active rows alone. Rows are
 * found by ID when it is positive and otherwise by custom key.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;

	/// <summary>
	/// An account's address book: its active account addresses, one of them primary and one billing.
	/// </summary>
	public class AddressBookWorkflow : WorkflowBase, IAddressBookWorkflow
	{
		public AddressBookWorkflow() { }
		public AddressBookWorkflow(IMileTroEntities context) : base(context) { }
		public AddressBookWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// ToList runs the query with Address included before mapping, so the mapper works on
		/// loaded entities. An account with no active rows gives an empty list.
		/// </summary>
		public List<IAccountAddressModel> GetAddressBook(int accountID) => EntityContext.AccountAddresses
			.Include(a => a.Address)
			.Where(a => a.Active && a.AccountID == accountID)
			.OrderBy(a => a.ID)
			.ToList()
			.Select(BaseModelMapper.MapAccountAddressModelFromEntityFull)
			.ToList();

		public IAccountAddressModel CreateAddressInBook(IAccountAddressModel request)
		{
			// Both the request and its Address must be non-null.
			Contract.Requires<ArgumentNullException>(request?.Address != null, "The address is required");
			// One timestamp is shared by the new address, the entry and any rows ClearFlags
			// changes.
			var timestamp = DateExtensions.GenDateTime;
			var address = request.Address.CreateEntity(timestamp);
			address.Active = true;
			address.CreatedDate = timestamp;
			var entry = new AccountAddress
			{
				CustomKey = request.CustomKey,
				Name = request.Name,
				Description = request.Description,
				AccountID = request.AccountID,
				Address = address,
				IsPrimary = request.IsPrimary,
				IsBilling = request.IsBilling,
				Active = true,
				CreatedDate = timestamp,
			};
			// ClearFlags runs before the entry is added and saved, so its query sees only stored
			// rows. Their cleared flags and the new entry are written together by the single save.
			ClearFlags(entry, timestamp);
			EntityContext.AccountAddresses.Add(entry);
			SavePrimaryUnitOfWork();
			return entry.MapAccountAddressModelFromEntityFull();
		}

		public IAccountAddressModel UpdateAddressInBook(IAccountAddressModel request)
		{
			Contract.Requires<ArgumentNullException>(request != null);
			// GetEntry returns null when neither a positive ID nor a non-blank key finds a row,
			// and the method then returns null. CustomKey and AccountID are used only for the
			// lookup and are never changed.
			var entry = GetEntry(request.ID, request.CustomKey);
			if (entry == null) return null;
			var timestamp = DateExtensions.GenDateTime;
			entry.Name = request.Name;
			entry.Description = request.Description;
			entry.IsPrimary = request.IsPrimary;
			entry.IsBilling = request.IsBilling;
			entry.UpdatedDate = timestamp;
			// A null Address leaves the stored address as it is. Otherwise the model's fields are
			// copied onto the address that GetEntry loaded.
			if (request.Address != null)
			{
				entry.Address.UpdateFromModel(request.Address);
				entry.Address.Active = true;
				entry.Address.UpdatedDate = timestamp;
			}
			ClearFlags(entry, timestamp);
			SavePrimaryUnitOfWork();
			return entry.MapAccountAddressModelFromEntityFull();
		}

		public bool DeactivateAddressInBook(int id) => Deactivate(GetEntry(id, null));

		public bool DeactivateAddressInBook(string key) => Deactivate(GetEntry(null, key));

		/// <summary>
		/// A lifted comparison such as null &gt; 0 is false, so a null or non-positive id falls
		/// back to the key. A blank key returns null without querying.
		/// </summary>
		private AccountAddress GetEntry(int? id, string key) => id > 0
			? EntityContext.AccountAddresses.Include(a => a.Address).FirstOrDefault(a => a.ID == id)
			: string.IsNullOrWhiteSpace(key) ? null : EntityContext.AccountAddresses.Include(a => a.Address).FirstOrDefault(a => a.CustomKey == key);

		private bool Deactivate(AccountAddress entry)
		{
			if (entry == null) return false;
			entry.Active = false;
			entry.UpdatedDate = DateExtensions.GenDateTime;
			// The method returns false when no row was found; otherwise it returns what
			// SavePrimaryUnitOfWork reports.
			return SavePrimaryUnitOfWork();
		}

		/// <summary>An account has one primary and one billing address: a new flag clears it on the others.</summary>
		private void ClearFlags(AccountAddress entry, DateTime timestamp)
		{
			// A row holding neither flag takes nothing away from the others, so no query is
			// needed.
			if (!entry.IsPrimary && !entry.IsBilling) return;
			// ToList loads the rows before the loop changes them. Only the flags the entry holds
			// are cleared: if the entry is primary but not billing, a row holding both flags loses
			// only IsPrimary.
			foreach (var other in EntityContext.AccountAddresses.Where(a => a.AccountID == entry.AccountID && a.ID != entry.ID && a.Active && ((entry.IsPrimary && a.IsPrimary) || (entry.IsBilling && a.IsBilling))).ToList())
			{
				if (entry.IsPrimary) other.IsPrimary = false;
				if (entry.IsBilling) other.IsBilling = false;
				other.UpdatedDate = timestamp;
			}
		}
	}
}
