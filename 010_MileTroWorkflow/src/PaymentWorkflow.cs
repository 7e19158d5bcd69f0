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
			return base.FilterQueryByModelExtension(query, search)
				.FilterByNullableHaveATypeSearchModel<Payment, PaymentType>(search)
				.FilterByNullableHaveAStatusSearchModel<Payment, PaymentStatus>(search);
		}

		public PaymentWorkflow() { }

		public PaymentWorkflow(IMileTroEntities context) : base(context) { }

		public PaymentWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<Payment> GetDbSet()
		{
			return EntityContext.Payments;
		}

		public override Func<Payment, IPaymentModel> MapFromConcreteFull => BaseModelMapper.MapPaymentModelFromEntityFull;

		public override Func<Payment, IPaymentModel> MapFromConcreteLite => BaseModelMapper.MapPaymentModelFromEntityLite;

		public override Func<Payment, IPaymentModel> MapFromConcreteList => BaseModelMapper.MapPaymentModelFromEntityList;
	}
}
