/*
 * Manages an account's stored payment cards. The app setting SystemValues.Wallet.StoreCreditCard
 * chooses between two ways of holding the card, and every method reads it again; a missing or
 * unparseable value counts as false. When it is true, the card number is encrypted with
 * TripleDesEncryption and kept in Token, with no outside call. When it is false, the card goes to
 * the caller-supplied IPaymentWallet, and the token that service returns is stored. Create and
 * update re-read the saved row through Get; they return null when the address, the row or the
 * service's approval is missing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Integrations;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;

namespace MileTro.Workflow
{
	using Mapper = MileTro.Mapper.BaseModelMapper;

	public class WalletWorkflow : WorkflowForNameableBases<IWalletModel, IWalletSearchModel, IWallet, Wallet>, Interfaces.Workflow.IWalletWorkflow
	{
		public IWalletModel GetDecryptedWallet(int accountID, int walletID)
		{
			// Contracts
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(accountID != 0);
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(walletID != 0);

			bool storeCard;
			bool.TryParse(ConfigurationManager.AppSettings["SystemValues.Wallet.StoreCreditCard"], out storeCard);
			var wallet = Get(walletID);
			// Decryption needs all four conditions: card storage is on, a token exists, and the
			// wallet belongs to accountID. Otherwise the wallet comes back as Get returned it,
			// with CreditCardNumber left as mapped.
			if (wallet != null && storeCard && !string.IsNullOrEmpty(wallet.Token) && wallet.AccountID == accountID)
			{
				wallet.CreditCardNumber = TripleDesEncryption.Decrypt(wallet.Token);
			}
			return wallet;
		}

		public List<IWalletModel> GetAccountWallet(int accountID)
		{
			// Keeps only active wallets of the given account whose Account is also active. Each
			// match is mapped with MapWalletOld.
			return GetDbSet().FilterByActive().Where(w => w.AccountID == accountID && w.Account.Active).Select(Mapper.MapWalletOld).ToList();
		}

		public IWalletModel CreateCreditCard(IWalletModel model, IPaymentWallet paymentWallet)
		{
			// Contracts
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(model != null);

			// Validation Block
			if (!model.Validate())
			{
				throw new ArgumentException("Model validation failed");
			}

			bool storeCard;
			bool.TryParse(ConfigurationManager.AppSettings["SystemValues.Wallet.StoreCreditCard"], out storeCard);
			var profile = Mapper.MapToEntityWalletOld(model);
			// In storage mode, the encrypted card number is the token and the payment service is
			// never called.
			if (storeCard)
			{
				profile.Token = TripleDesEncryption.Encrypt(model.CreditCardNumber);
			}
			profile.Active = true;
			profile.CreatedDate = DateExtensions.GenDateTime;
			if (!storeCard)
			{
				PaymentModel paymentModel = new PaymentModel()
				{
					CardNumber = model.CreditCardNumber,
					ExpirationMonth = model.ExpirationMonth,
					ExpirationYear = model.ExpirationYear,
					Token = model.Token
				};

				// The service branch needs an existing address for the contact. Without one, null
				// is returned before anything is added or saved.
				AccountAddress address = EntityContext.AccountAddresses.SingleOrDefault(a => a.ID == model.AccountAddressID);
				if (address == null)
				{
					return null;
				}

				ContactModel contactModel = new ContactModel()
				{
					FirstName = model.AccountAddress?.Address?.Name,
					Address = AddressMapper.Map(address.Address)
				};

				var resp = paymentWallet.CreateCustomerProfile(paymentModel, contactModel);
				// A declined profile means nothing is added or saved.
				if (!resp.Approved)
				{
					return null;
				}

				profile.Token = resp.Token;
			}
			GetDbSet().Add(profile);
			EntityContext.SaveChanges();
			// Re-reads the row after SaveChanges so that the returned model has the ID the
			// database assigned.
			return Get(profile.ID);
		}

		public IWalletModel UpdateCreditCard(IWalletModel model, IPaymentWallet paymentWallet)
		{
			// Contracts
			System.Diagnostics.Contracts.Contract.Requires<ArgumentNullException>(model != null);

			// Validation Block
			if (!model.Validate() || model.ID <= 0)
			{
				// Unlike CreateCreditCard, this throws a plain Exception, and a non-positive ID
				// also fails.
				throw new Exception("Model validation failed");
			}

			bool storeCard;
			bool.TryParse(ConfigurationManager.AppSettings["SystemValues.Wallet.StoreCreditCard"], out storeCard);
			var profile = GetDbSet().SingleOrDefault(w => w.ID == model.ID);
			if (profile == null)
			{
				return null;
			}
			// Name, expiry and dates are changed on the tracked entity before the service is
			// called. On a decline, the method returns null without saving.
			profile.UpdatedDate = DateExtensions.GenDateTime;
			profile.Active = true;
			profile.Name = model.Name;
			profile.ExpirationMonth = model.ExpirationMonth;
			profile.ExpirationYear = model.ExpirationYear;
			if (storeCard)
			{
				profile.Token = TripleDesEncryption.Encrypt(model.CreditCardNumber);
				profile.AccountAddressID = model.AccountAddressID;
			}

			if (!storeCard)
			{
				PaymentModel paymentModel = new PaymentModel()
				{
					CardNumber = model.CreditCardNumber,
					ExpirationMonth = model.ExpirationMonth,
					ExpirationYear = model.ExpirationYear,
					Token = model.Token
				};

				AccountAddress address = EntityContext.AccountAddresses.SingleOrDefault(a => a.ID == model.AccountAddressID);
				// Here the address is optional: a missing one gives the contact a null Address
				// rather than ending the call.
				ContactModel contactModel = new ContactModel()
				{
					FirstName = model.AccountAddress?.Address?.Name,
					Address = address != null ? AddressMapper.Map(address.Address) : null
				};

				var resp = paymentWallet.UpdateCustomerProfile(paymentModel, contactModel);
				if (!resp.Approved)
				{
					return null;
				}

				profile.Token = resp.Token;
				// In this branch, the address ID is only taken over once the service has approved
				// the update.
				profile.AccountAddressID = model.AccountAddressID;
			}
			SavePrimaryUnitOfWork(false);
			return Get(profile.ID);
		}

		public bool DeactivateCreditCard(int id, IPaymentWallet paymentWallet)
		{
			var profile = GetDbSet().SingleOrDefault(w => w.ID == id);
			if (profile == null)
			{
				return false;
			}
			bool storeCard;
			bool.TryParse(ConfigurationManager.AppSettings["SystemValues.Wallet.StoreCreditCard"], out storeCard);
			// Built from the stored row, but it is used only when card storage is off.
			PaymentModel paymentModel = new PaymentModel()
												{
													CardNumber = profile.CreditCardNumber,
													ExpirationMonth = profile.ExpirationMonth,
													ExpirationYear = profile.ExpirationYear,
													Token = profile.Token
												};
			if (!storeCard)
			{
				var resp = paymentWallet.DeleteCustomerProfile(paymentModel);
				if (!resp.Approved)
				{
					// A declined service deletion leaves the wallet active and unsaved.
					return false;
				}
			}
			profile.UpdatedDate = DateExtensions.GenDateTime;
			profile.Active = false;
			// The token is cleared in both modes, so a deactivated wallet can no longer be
			// decrypted by GetDecryptedWallet.
			profile.Token = string.Empty;
			return SavePrimaryUnitOfWork(false);
		}

		#region DI Constructors
		/// <summary>
		/// The base parameterless constructor supplies the context. This class has no other
		/// dependencies to resolve.
		/// </summary>
		public WalletWorkflow() : base()
		{
		}
		
		public WalletWorkflow(IMileTroEntities context) : base(context)
		{
			// All of these constructors MUST be defined for proper execution
			// Do not implement any other logic outside of these constructors
		}
		
		public WalletWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext)
		{
			// All of these constructors MUST be defined for proper execution
			// Do not implement any other logic outside of these constructors
		}
		#endregion

		#region Required Base class overrides

		protected override System.Data.Entity.IDbSet<Wallet> GetDbSet()
		{
			// Always return collection of concrete entity types
			return EntityContext.Wallets;
		}

		public override Func<Wallet, IWalletModel> MapFromConcreteFull { get { return Mapper.MapWalletModelFromEntityFull; } }
		public override Func<Wallet, IWalletModel> MapFromConcreteLite { get { return Mapper.MapWalletModelFromEntityLite; } }
		public override Func<Wallet, IWalletModel> MapFromConcreteList { get { return Mapper.MapWalletModelFromEntityList; } }

		#endregion
	}
}
