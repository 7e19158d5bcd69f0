/*
 * Saves, searches and synchronizes accounts on top of a generic contactable-entity workflow.
 * During a save, the AssignAdditionalProperties override copies scalar fields from the incoming
 * model onto the Account entity. It then resolves lookup IDs, reconciles the active price point,
 * contact, company images and addresses, and hands attributes and notes to separate association
 * workflows. Child rows are retired with soft deletes: Active is set to false and UpdatedDate is
 * stamped, and no row is removed. The collaborating workflows are read-only properties, filled
 * either from the service container or through constructor injection. EntityContext, inherited
 * from the base, is the data context that every lookup here shares.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using LinqKit;

namespace MileTro.Workflow
{
	/// <summary>
	/// Account workflow that binds the account model, search model and entity interfaces to the
	/// concrete DataModel.Account for the generic base.
	/// </summary>
	public class AccountWorkflow : WorkflowForContactableBases<IAccountModel, IAccountSearchModel, IAccount, DataModel.Account>, IAccountWorkflow
	{
		/// <summary>
		/// Collaborators are get-only and are assigned once in whichever constructor runs; no other
		/// code here replaces them.
		/// </summary>
		IUserWorkflow UserWorkflow { get; }
		IAccountTypeWorkflow AccountTypeWorkflow { get; }
		IAccountStatusWorkflow AccountStatusWorkflow { get; }
		IAccountTermWorkflow AccountTermWorkflow { get; }
		IAddressWorkflow AddressWorkflow { get; }
		IPricePointWorkflow PricePointWorkflow { get; }

		IAssociateAccountAttributeValues AssociateAccountAttributesWorkflow { get; }
		IAssociateNotesWorkflow<IAccountModel, IAccount> AssociateNotesWorkflow { get; }

		/// <summary>
		/// Calls the base first, then layers account-specific state on top. An invalid ParentID
		/// throws partway through, after Website, SEO and flag fields have already been copied onto
		/// the entity.
		/// </summary>
		protected override void AssignAdditionalProperties(IAccount entity, IAccountModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.Website = model.Website;

			entity.SeoUrl = model.SeoUrl;
			entity.SeoKeywords = model.SeoKeywords;
			entity.IsTaxable = model.IsTaxable;
			entity.IsOnHold = model.IsOnHold;

			// A parent reference is checked by loading it through Get. A non-null ParentID with no
			// matching record aborts the save; a null ParentID clears the parent.
			if (model.ParentID != null && Get(model.ParentID.Value) == null)
			{
				throw new ArgumentException("If ParentID is set, it must match a record in the database");
			}
			entity.ParentID = model.ParentID;

			// Each lookup may resolve by ID or by name and auto-generate a record. When it returns
			// null the raw model ID is kept, so TypeID 7 with no match still stores 7.
			var atype = AccountTypeWorkflow.ResolveWithAutoGenerate(model.TypeID, model.Type);
			entity.TypeID = atype?.ID ?? model.TypeID;

			var status = AccountStatusWorkflow.ResolveWithAutoGenerate(model.StatusID, model.Status);
			entity.StatusID = status?.ID ?? model.StatusID;

			// The term lookup passes false as the extra argument, unlike the type and status
			// lookups.
			var term = AccountTermWorkflow.ResolveWithAutoGenerate(model.AccountTermID, model.AccountTerm, false);
			entity.AccountTermID = term?.ID ?? model.AccountTermID;

			// Price points are reconciled before the contact, images and addresses; each helper
			// reads only the entity and model, so they do not depend on one another's results.
			RelateAccountPricePoint(entity, model, timestamp);
			RelateContact(entity, model, timestamp);

			AssociateImages(entity, model, timestamp);

			AssociateAddresses(entity, model, timestamp);

			// The double cast through object requires the entity to actually be a
			// DataModel.Account at runtime; any other IAccount implementation throws
			// InvalidCastException here.
			AssociateAccountAttributesWorkflow.AssociateObjects((IAccount)(DataModel.Account)(object)entity, model, timestamp);

			AssociateNotesWorkflow.AssociateObjects((IAccount)(DataModel.Account)(object)entity, model, timestamp);
		}

		/// <summary>
		/// ContactID is copied into a local before the query is built. A null ContactID makes the
		/// Where condition true for every row, so no contact filtering happens.
		/// </summary>
		protected override IQueryable<DataModel.Account> FilterQueryByModelExtension(IQueryable<DataModel.Account> query, IAccountSearchModel search)
		{
			// Note: No 'FilterByActive' here, it's being done in other overloads.
			var contactID = search.ContactID;
			return base.FilterQueryByModelExtension(query, search)
				.Where(x => contactID == null || x.ContactID == contactID)
				.FilterByAttributeID(search.AttributeName, search.AttributeValue)
				.FilterAccountsByNameOrCustomKey(search.NameOrCustomKey, false)
				.FilterByHaveATypeSearchModel<DataModel.Account, AccountType>(search)
				.FilterByHaveAStatusSearchModel<DataModel.Account, AccountStatus>(search);
		}

		/// <summary>
		/// Builds a fresh search model from the container with only the attribute name and value
		/// set. It returns the ID of the first matching account, or null when nothing matches.
		/// </summary>
		public int? GetAccountIDByAttributeValue(string attrName, string value)
		{
			int totalPages, totalCount;
			var search = RegistryLoader.ContainerInstance.GetInstance<IAccountSearchModel>();
			search.AttributeName = attrName;
			search.AttributeValue = value;
			return Search(search, true, out totalPages, out totalCount).FirstOrDefault()?.ID;
		}

		/// <summary>
		/// Finds an existing contact by ContactID first and falls back to CustomKey, restricted to
		/// contacts of type 4. A found contact is updated only when the model carries contact data.
		/// When none is found, a new contact is created only if model.Contact is present; otherwise
		/// nothing changes.
		/// </summary>
		private void RelateContact(IHaveANullableContactBase entity, IHaveANullableContactBaseModel model, DateTime timestamp)
		{
			DataModel.Contact contact = null;

			//If has ContactID just find the contact.
			if (contact == null && model.ContactID.HasValue)
			{
				contact = EntityContext
					.Contacts
					.FirstOrDefault(c => c.ID == model.ContactID);
			}

			//If has CustomKey, just find the contact by CustomKey.
			if (contact == null && !string.IsNullOrEmpty(model.CustomKey))
			{
				// The type 4 filter means a contact with the same CustomKey but a different type
				// is not matched, so a new contact may be created instead.
				contact = EntityContext
					.Contacts
					.FilterByCustomKey(model.CustomKey, true)
					.FilterByNullableTypeID(4)
					.FirstOrDefault();
			}

			if (contact != null)
			{
				if (model.Contact != null)
				{
					// The type is forced back to 4 after UpdateFromModel, so incoming contact data
					// cannot change it.
					contact.UpdateFromModel(model.Contact, timestamp);
					contact.TypeID = 4;
				}
			}
			else
			{
				if (model.Contact != null)
				{
					entity.Contact = model.Contact.CreateEntity(timestamp);
					// A newly created contact takes its Active flag from the account model rather
					// than from the contact model.
					entity.Contact.Active = model.Active;
					entity.Contact.TypeID = 4;
				}
			}
		}

		/// <summary>
		/// Only the first active entry on each side is considered. With neither side active,
		/// nothing happens. An entity-only entry is deactivated. A model-only entry is added. When
		/// both exist with different price point IDs, the old one is deactivated and the new one
		/// added; equal IDs leave everything unchanged.
		/// </summary>
		private void RelateAccountPricePoint(IAccount entity, IAccountModel model, DateTime timestamp)
		{
			var hasActiveAccountPricePointInModel = model.AccountPricePoints != null && model.AccountPricePoints.Any(app => app.Active);
			var hasActiveAccountPricePointInEntity = entity.AccountPricePoints != null && entity.AccountPricePoints.Any(app => app.Active);

			if (!hasActiveAccountPricePointInModel && !hasActiveAccountPricePointInEntity)
			{
				return;
			}

			// Remove existed the one.
			if (!hasActiveAccountPricePointInModel)
			{
				DeactivateAccountPricePoint(entity.AccountPricePoints.First(app => app.Active), timestamp);

				return;
			}

			// The model's price point, by ID or key, for both the add and the replace below
			var newPricePoint = model.AccountPricePoints.First(app => app.Active);
			// The price point may be given by ID or by key. If neither resolves to a record with
			// an ID, the save fails with ArgumentException.
			var pricePointModel = PricePointWorkflow.Resolve(newPricePoint.PricePointID, newPricePoint.PricePointKey);
			if (pricePointModel == null || pricePointModel.ID == null)
			{
				throw new ArgumentException("Count not match the account price point with a record");
			}
			// AddAccountPricePoint reads PricePointID from the first active model entry, the same
			// entry selected above, so the resolved ID is assigned here before either add path
			// runs.
			newPricePoint.PricePointID = pricePointModel.ID.Value;

			// Add
			if (!hasActiveAccountPricePointInEntity)
			{
		   		AddAccountPricePoint(entity, model, timestamp);

				return;
			}

			//Deactivate the original PricePoint, Active the New PricePoint.
			var originalPricePoint = entity.AccountPricePoints.First(app => app.Active);

			// Same resolved ID on both sides: the existing active row is kept as is, with no new
			// UpdatedDate.
			if (originalPricePoint.PricePointID == newPricePoint.PricePointID)
			{
				return;
			}

			DeactivateAccountPricePoint(originalPricePoint, timestamp);
			AddAccountPricePoint(entity, model, timestamp);
		}

		/// <summary>
		/// Soft delete: the row stays in the collection with Active false and the given timestamp.
		/// </summary>
		private static void DeactivateAccountPricePoint(IBase accountPricePoint, DateTime timestamp)
		{
			accountPricePoint.UpdatedDate = timestamp;
			accountPricePoint.Active = false;
		}

		/// <summary>
		/// Creates the collection when it is null. The new row is active, has no CustomKey, and
		/// carries only a CreatedDate.
		/// </summary>
		private static void AddAccountPricePoint(IAccount entity, IAccountModel model, DateTime timestamp)
		{
			if (entity.AccountPricePoints == null)
			{
				entity.AccountPricePoints = new HashSet<AccountPricePoint>();
			}
 
			entity.AccountPricePoints.Add(new AccountPricePoint
			{
				Active = true,
				CreatedDate = timestamp,
				PricePointID = model.AccountPricePoints.First(app => app.Active).PricePointID,
				UpdatedDate = null,
				CustomKey = null,
			});
		}

		/// <summary>
		/// An empty or null image list deactivates every active company image. Otherwise model
		/// images with an ID keep and rename the matching active images. Active images not listed
		/// are deactivated, and images without an ID become new Library and Image rows.
		/// </summary>
		private static void AssociateImages(IAccount entity, IAccountModel model, DateTime timestamp)
		{
			if (model.Images == null || !model.Images.Any())
			{
				// With no company or image collection, there is nothing to deactivate, so the
				// method returns.
				if (entity.Company?.CompanyImages == null)
				{
		   			// Should not happen
					return;
				}

				//user has no images, clear all in database
				foreach (var img in entity.Company.CompanyImages.Where(y => y.Active))
				{
					img.UpdatedDate = timestamp;
					img.Active = false;
				}
			}
			else
			{
				var idsToUpdate = model.Images.Where(i => i.ID.HasValue).Select(i => i.ID).ToList();
				// Only active images whose ID is listed in the model are touched, so an ID
				// pointing at an already deactivated image is neither renamed nor revived.
				var imagesToUpdate = entity.Company.CompanyImages.Where(i => i.Active && idsToUpdate.Contains(i.ID));
				//first, update any we're keeping
				foreach (var image in imagesToUpdate)
				{
					// The name comes from the model entry with the same ID; a missing or null name
					// becomes an empty string.
					image.Library.Name = model.Images?.Where(i => i.ID == image.ID).Select(i => i.Name).FirstOrDefault() ?? string.Empty;
					image.UpdatedDate = timestamp;
				}

				//next, delete any we're throwing away
				foreach (var image in entity.Company.CompanyImages.Where(i => i.Active && !idsToUpdate.Contains(i.ID)))
				{
					image.UpdatedDate = timestamp;
					image.Active = false;
				}

				//then associate/create anything new
				if (model.Images.Any(i => i.ID == null) && entity.Company.CompanyImages == null)
				{
					entity.Company.CompanyImages = new EntityCollection<CompanyImage>();  // Should never happen
				}
				// New images use the Jpg format and the same file ID for both the full image and
				// the thumbnail.
				foreach (var ai in model.Images.Where(i => !i.ID.HasValue).ToList())
				{
					entity.Company.CompanyImages.Add(new CompanyImage
					{
						Library = new Library
						{
							TypeID = (int)LibraryTypeEnum.Image,
							Name = ai.Name ?? string.Empty,
							Image = new Image
							{
								FormatID = (int)ImageFormatEnum.Jpg,
								FullFileID = ai.FileID,
								ThumbFileID = ai.FileID,  // no resizing of images for these at this time.
								CreatedDate = timestamp,
								Active = true
							},
							CreatedDate = timestamp,
							Active = true
						},
						CreatedDate = timestamp,
						Active = true
					});
				}
			}
		}

		/// <summary>
		/// Mirrors AssociateImages for addresses. Model IDs are matched against the linked
		/// Address.ID, not the AccountAddress row's own ID.
		/// </summary>
		private void AssociateAddresses(IAccount entity, IAccountModel model, DateTime timestamp)
		{
			//If there's no new data coming in, delete all of their existing addresses
			if (model.AccountAddresses == null || !model.AccountAddresses.Any())
			{
				// Every link row is deactivated here, including ones already inactive, and each
				// one's UpdatedDate is restamped.
				foreach (var accountAddress in entity.AccountAddresses)
				{
					if (accountAddress.Address != null)
					{
						accountAddress.Address.UpdatedDate = timestamp;
						accountAddress.Address.Active = false;
					}
					accountAddress.UpdatedDate = timestamp;
					accountAddress.Active = false;
				}
			}
			else
			{
				//they're submitting address(es) to save.
				//First update any we're keeping, and confirm collection has been instantiated.
				if (model.AccountAddresses.Any(i => !i.ID.HasValue) && entity.AccountAddresses == null)
				{
					entity.AccountAddresses = new EntityCollection<AccountAddress>(); //should never happen
				}

				var idsToUpdate = model.AccountAddresses.Where(i => i.ID.HasValue).Select(i => i.ID).ToList();
				// Kept rows get only their Address fields refreshed; their IsPrimary and IsBilling
				// flags are left as they are.
				foreach (var address in entity.AccountAddresses.Where(i => i.Active && idsToUpdate.Contains(i.Address.ID)))
				{
					var updateData = model.AccountAddresses.FirstOrDefault(a => a.ID == address.Address.ID);
					if (updateData?.Address == null)
					{
						continue; //should never happen ;)
					}
					// The resolved address replaces the model's address before being copied into
					// the stored Address.
					updateData.Address = AddressWorkflow.ResolveAddress(updateData.Address);
					address.Address.UpdateFromModel(updateData.Address);
				}

				//then delete any we're throwing away
				foreach (var address in entity.AccountAddresses.Where(i => i.Active && !idsToUpdate.Contains(i.Address.ID)))
				{
					address.Address.UpdatedDate = timestamp;
					address.Address.Active = false;
					address.UpdatedDate = timestamp;
					address.Active = false;
				}

				//then insert any we're adding
				foreach (var a in model.AccountAddresses.Where(i => !i.ID.HasValue))
				{
					// A new address that ResolveAddress cannot resolve is skipped silently, with
					// no error.
					var addr = AddressWorkflow.ResolveAddress(a.Address);
					if (addr == null)
					{
						continue;
					}
					entity.AccountAddresses.Add(new AccountAddress
					{
						Address = addr.CreateEntity(timestamp),
						IsPrimary = a.IsPrimary,
						IsBilling = a.IsBilling,
						CreatedDate = timestamp,
						Active = true
					});
				}
			}
		}

		/// <summary>
		/// Fetches account data for the key, creates or updates the account, and then adds a
		/// default user unless an active user already exists. Returns true on success. Any failure
		/// is written to debug output and rethrown unchanged.
		/// </summary>
		public bool SynchronizeFromThirdParty(string key)
		{
			var accountController = RegistryLoader.ContainerInstance.GetInstance<IAccountController>();
			var existing = Get(key);
			bool isNew = (existing == null);
			try
			{
				var timestamp = DateExtensions.GenDateTime;
				// The existing entity, or null for a new account, is passed to the controller
				// along with the key.
				IAccountModel incomingAccount = accountController.Get(key, existing);
				var account = isNew ? Create(incomingAccount) : Update(incomingAccount);

				if (account.Users.Any(u => u.Active))
				{
					// some accounts already have users (migrated) so do nothing
					return true;
				}

				// Takes the first address row regardless of its Active flag; it is null when the
				// account has none.
				var address = account.AccountAddresses.FirstOrDefault()?.Address;

				// CustomKey is the account key plus "|" and the first six characters of a new
				// GUID, for example "ACME|3f2a9c". The username and contact names copy the account
				// name.
				var user = new UserModel
				{
					AccountID = account.ID,
					AccountKey = account.CustomKey,
					Active = true,
					CustomKey = account.CustomKey + "|" + Guid.NewGuid().ToString().Substring(0, 6),
					CreatedDate = timestamp,
					IsDeleted = false,
					IsCatalogSubscriber = false,
					IsEmailSubscriber = false,
					IsSuperAdmin = false,
					UserName = account.Name,
					TypeID = 1,
					StatusID = 1,
					Notes = new List<NoteModel>
					{
						new NoteModel {
							// The note records that the user was created by this synchronization.
							Active = true,
							CreatedDate = timestamp,
							Note1 = "Auto-generated by Synchronize From Third Party",
							TypeID = 2,
						}
					},
					Contact = new ContactModel
					{
						Active = true,

						//Comminication
						TypeID = null,
						CreatedDate = timestamp,
						Phone1 = null,
						Phone2 = null,
						Phone3 = null,
						Email1 = null,
						Email2 = null,
						Email3 = null,
						Fax1 = null,
						Fax2 = null,
						Fax3 = null,
						Website1 = null,
						Website2 = null,
						Website3 = null,

						//Demographic
						DateOfBirth = null,
						Gender = false,

						//Names
						FirstName = account.Name,
						LastName = string.Empty,
						FullName = account.Name,

						//Misc
						NotificationEmail = null,
						NotificationPhone = null,
						NotificationViaEmail = false,
						NotificationViaSMSPhone = false,
						SamesAsBilling = true,
					},
				};

				// The contact's address is the account address found above, cast to AddressModel.
				user.Contact.Address = (AddressModel)address;

				// A null result from user creation is turned into an exception, which the catch
				// block then logs and rethrows.
				var result = UserWorkflow.Create(user);
				if (result == null)
				{
					throw new Exception("User create failed");
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex);
				throw;
			}

			return true;
		}

		#region Constructors
		/// <summary>
		/// Resolves every collaborator from the global container and uses the base's default
		/// constructor for the data context.
		/// </summary>
		public AccountWorkflow()
		{
			AccountStatusWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAccountStatusWorkflow>();
			AccountTermWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAccountTermWorkflow>();
			AccountTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAccountTypeWorkflow>();
			AddressWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAddressWorkflow>();
			AssociateAccountAttributesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateAccountAttributeValues>();
			AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<IAccountModel, IAccount>>();
			PricePointWorkflow = RegistryLoader.ContainerInstance.GetInstance<IPricePointWorkflow>();
			UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
		}

		/// <summary>
		/// Injection constructor: the given context goes to the base, and each collaborator is
		/// stored as passed.
		/// </summary>
		public AccountWorkflow(IMileTroEntities context, IAccountStatusWorkflow accountStatusWorkflow, IAccountTermWorkflow accountTermWorkflow, IAccountTypeWorkflow accountTypeWorkflow, IAddressWorkflow addressWorkflow, IAssociateAccountAttributeValues associateAccountAttributesWorkflow, IAssociateNotesWorkflow<IAccountModel, IAccount> associateNotesWorkflow, IPricePointWorkflow pricePointWorkflow, IUserWorkflow userWorkflow) : base(context)
		{
			AccountStatusWorkflow = accountStatusWorkflow;
			AccountTermWorkflow = accountTermWorkflow;
			AccountTypeWorkflow = accountTypeWorkflow;
			AddressWorkflow = addressWorkflow;
			AssociateAccountAttributesWorkflow = associateAccountAttributesWorkflow;
			AssociateNotesWorkflow = associateNotesWorkflow;
			PricePointWorkflow = pricePointWorkflow;
			UserWorkflow = userWorkflow;
		}

		/// <summary>
		/// Same as the previous constructor, but passes both contexts on to the base.
		/// </summary>
		public AccountWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAccountStatusWorkflow accountStatusWorkflow, IAccountTermWorkflow accountTermWorkflow, IAccountTypeWorkflow accountTypeWorkflow, IAddressWorkflow addressWorkflow, IAssociateAccountAttributeValues associateAccountAttributesWorkflow, IAssociateNotesWorkflow<IAccountModel, IAccount> associateNotesWorkflow, IPricePointWorkflow pricePointWorkflow, IUserWorkflow userWorkflow) : base(context, altContext)
		{
			AccountStatusWorkflow = accountStatusWorkflow;
			AccountTermWorkflow = accountTermWorkflow;
			AccountTypeWorkflow = accountTypeWorkflow;
			AddressWorkflow = addressWorkflow;
			AssociateAccountAttributesWorkflow = associateAccountAttributesWorkflow;
			AssociateNotesWorkflow = associateNotesWorkflow;
			PricePointWorkflow = pricePointWorkflow;
			UserWorkflow = userWorkflow;
		}
		#endregion

		// Hooks for retrieving models
		protected override IDbSet<DataModel.Account> GetDbSet()
		{
			// The Accounts set is the root of every base-class query for this workflow.
			return EntityContext.Accounts;
		}
		/// <summary>
		/// Supplies the mapper functions for the Full, Lite and List model shapes to the base
		/// class.
		/// </summary>
		public override Func<DataModel.Account, IAccountModel> MapFromConcreteFull { get { return BaseModelMapper.MapAccountModelFromEntityFull; } }
		public override Func<DataModel.Account, IAccountModel> MapFromConcreteLite { get { return BaseModelMapper.MapAccountModelFromEntityLite; } }
		public override Func<DataModel.Account, IAccountModel> MapFromConcreteList { get { return BaseModelMapper.MapAccountModelFromEntityList; } }
	}
}
