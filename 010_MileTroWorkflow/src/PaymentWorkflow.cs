/*
 * Maps payment models onto Payment entities and narrows Payment queries for searches, on top of a
 * generic base workflow. When saving, the base fields are set first and then every
 * payment-specific field is copied from the model. Searches run the base filters, then the type
 * and status filters, then one optional filter for each search field that is set, all combined
 * with AND. GetDbSet and the three mapper properties tell the base which table to use and how to
 * turn entities into models.
 */
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	/// <summary>
	/// Workflow class for Payments
	/// </summary>
	public class PaymentWorkflow : WorkflowForBases<IPaymentModel, IPaymentSearchModel, IPayment, Payment>, IPaymentWorkflow
	{
		protected override void AssignAdditionalProperties(IPayment entity, IPaymentModel model, DateTime timestamp)
		{
			// The base fields are assigned first, then each payment field is copied straight from
			// the model with no checks, so a null or zero in the model overwrites the stored
			// value.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Amount = model.Amount;
			entity.CVV = model.CVV;
			entity.ExpirationMonth = model.ExpirationMonth;
			entity.ExpirationYear = model.ExpirationYear;
			entity.PaymentData = model.PaymentData;
			entity.Authorized = model.Authorized;
			entity.AuthCode = model.AuthCode;
			entity.Received = model.Received;
			entity.StatusDate = model.StatusDate;
			entity.AuthDate = model.AuthDate;
			entity.ReceivedDate = model.ReceivedDate;
			entity.ReferenceNo = model.ReferenceNo;
			entity.Response = model.Response;
			entity.ExternalCustomerID = model.ExternalCustomerID;
			entity.ExternalPaymentID = model.ExternalPaymentID;
			entity.CardTypeID = model.CardTypeID;
			entity.CardMask = model.CardMask;
			entity.Last4CardDigits = model.Last4CardDigits;
			entity.AVS = model.AVS;
			entity.TransactionNumber = model.TransactionNumber;
			entity.BillingContactID = model.BillingContactID;
			entity.PaymentMethodID = model.PaymentMethodID;
			entity.StatusID = model.StatusID;
			entity.TypeID = model.TypeID;
		}

		protected override IQueryable<Payment> FilterQueryByModelExtension(IQueryable<Payment> query, IPaymentSearchModel search)
		{
			query = base.FilterQueryByModelExtension(query, search)
				.FilterByNullableHaveATypeSearchModel<Payment, PaymentType>(search)
				.FilterByNullableHaveAStatusSearchModel<Payment, PaymentStatus>(search);
			// Text criteria that are null, empty or whitespace are skipped, so a search model with
			// only blank strings adds no extra conditions here.
			if (!string.IsNullOrWhiteSpace(search.ReferenceNo)) query = query.Where(x => x.ReferenceNo == search.ReferenceNo);
			if (!string.IsNullOrWhiteSpace(search.ExternalCustomerID)) query = query.Where(x => x.ExternalCustomerID == search.ExternalCustomerID);
			if (!string.IsNullOrWhiteSpace(search.ExternalPaymentID)) query = query.Where(x => x.ExternalPaymentID == search.ExternalPaymentID);
			// The card mask is matched as a suffix, so a search value of "1234" finds any stored
			// mask ending in those characters; the other text fields need an exact match.
			if (!string.IsNullOrWhiteSpace(search.CardMask)) query = query.Where(x => x.CardMask.EndsWith(search.CardMask));
			if (!string.IsNullOrWhiteSpace(search.TransactionNumber)) query = query.Where(x => x.TransactionNumber == search.TransactionNumber);
			// Nullable IDs filter only when they carry a value; a value of 0 still filters and
			// matches only rows whose column equals 0.
			if (search.CardTypeID.HasValue) query = query.Where(x => x.CardTypeID == search.CardTypeID);
			if (search.BillingContactID.HasValue) query = query.Where(x => x.BillingContactID == search.BillingContactID);
			if (search.PaymentMethodID.HasValue) query = query.Where(x => x.PaymentMethodID == search.PaymentMethodID);
			return query;
		}

		public PaymentWorkflow() { }

		public PaymentWorkflow(IMileTroEntities context) : base(context) { }

		public PaymentWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// The base workflow reads and writes payments through this set of the entity context.
		/// </summary>
		protected override IDbSet<Payment> GetDbSet()
		{
			return EntityContext.Payments;
		}

		public override Func<Payment, IPaymentModel> MapFromConcreteFull => BaseModelMapper.MapPaymentModelFromEntityFull;

		public override Func<Payment, IPaymentModel> MapFromConcreteLite => BaseModelMapper.MapPaymentModelFromEntityLite;

		public override Func<Payment, IPaymentModel> MapFromConcreteList => BaseModelMapper.MapPaymentModelFromEntityList;
	}
}
