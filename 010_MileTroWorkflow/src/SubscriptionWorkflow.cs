/*
 * Stores subscriptions and resolves the account, user, payment type, type and status each one
 * points to. Saving copies the scalar fields from the model, then five Relate steps turn a numeric
 * ID, a key or a name into a foreign key, using other workflows for the lookups. For payment type,
 * type and status, a lookup miss creates a new record, so saving a subscription can also write to
 * those tables. Searches add account and user filters to the base filters, and the GetAllBy
 * helpers run a search with a single criterion set.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using MileTro.Models;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	/// <summary>
	/// Workflow class for Subscriptions
	/// </summary>
	public class SubscriptionWorkflow : WorkflowForNameableBases<ISubscriptionModel, ISubscriptionSearchModel, ISubscription, Subscription>, ISubscriptionWorkflow
	{
		#region Injected Dependencies

		/// <summary>
		/// Helper workflows used only by the Relate methods to look up rows by key or name and, for
		/// the three type tables, to create missing rows.
		/// </summary>
		private IAccountWorkflow AccountWorkflow { get; }
		private IUserWorkflow UserWorkflow { get; }
		private ISubscriptionPaymentTypeWorkflow SubscriptionPaymentTypeWorkflow { get; }
		private ISubscriptionTypeWorkflow SubscriptionTypeWorkflow { get; }
		private ISubscriptionStatusWorkflow SubscriptionStatusWorkflow { get; }
		#endregion

		protected override IQueryable<Subscription> FilterQueryByModelExtension(IQueryable<Subscription> query, ISubscriptionSearchModel search)
		{
			// Each account and user filter is applied in turn on top of the base filters; how an
			// unset criterion is handled is decided inside those extension methods.
			return base.FilterQueryByModelExtension(query, search).FilterSubscriptionsByAccountID(search.AccountID).FilterSubscriptionsByAccountKey(search.AccountKey).FilterSubscriptionsByUserID(search.UserID).FilterSubscriptionsByUserKey(search.UserKey);
		}

		public List<ISubscriptionModel> GetAllByAccountID(int? id, out int totalPages, out int totalCount)
		{
			// Builds a search model with only the account ID set; the paging totals come back
			// through the out parameters.
			return Search(new SubscriptionSearchModel { AccountID = id }, false, out totalPages, out totalCount);
		}
		public List<ISubscriptionModel> GetAllByAccountKey(string key, out int totalPages, out int totalCount)
		{
			return Search(new SubscriptionSearchModel { AccountKey = key }, false, out totalPages, out totalCount);
		}

		public List<ISubscriptionModel> GetAllByUserID(int? id, out int totalPages, out int totalCount)
		{
			return Search(new SubscriptionSearchModel { UserID = id }, false, out totalPages, out totalCount);
		}
		public List<ISubscriptionModel> GetAllByUserKey(string key, out int totalPages, out int totalCount)
		{
			return Search(new SubscriptionSearchModel { UserKey = key }, false, out totalPages, out totalCount);
		}

		protected override void AssignAdditionalProperties(ISubscription entity, ISubscriptionModel model, DateTime timestamp)
		{
			// Scalar fields are copied before the Relate calls; each Relate call can leave the
			// existing foreign key unchanged when the model gives neither an ID nor a key.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.AutoRenew = model.AutoRenew;
			entity.BillingPeriodsPaid = model.BillingPeriodsPaid;
			entity.BillingPeriodsTotal = model.BillingPeriodsTotal;
			entity.CanUpgrade = model.CanUpgrade;
			entity.CreditUponUpgrade = model.CreditUponUpgrade;
			entity.StartsOn = model.StartsOn.ConstrainDateTime();
			entity.EndsOn = model.EndsOn.ConstrainDateTime();
			entity.Fee = model.Fee;
			entity.LastPaidDate = model.LastPaidDate;
			entity.MemberSince = model.MemberSince.ConstrainDateTime();
			entity.RepeatTypeID = model.RepeatTypeID;
			entity.Memo = model.Memo;

			// Lookups run in this order, and those for payment type, type and status can create
			// new rows in their own tables.
			RelateAccount(entity, model);
			RelateUser(entity, model);
			RelateSubscriptionPaymentType(entity, model);
			RelateSubscriptionType(entity, model);
			RelateSubscriptionStatus(entity, model);
		}

		private void RelateAccount(ISubscription entity, ISubscriptionModel model)
		{
			// Any non-zero AccountID is taken as is, including negative values; null and 0 both
			// fall through to the key lookup.
			if (model.AccountID.GetValueOrDefault() != 0)
			{
				entity.AccountID = model.AccountID;
				return;
			}
			if (string.IsNullOrWhiteSpace(model.AccountKey)) return;

			// A key that matches no account sets AccountID to null rather than keeping the earlier
			// value.
			entity.AccountID = AccountWorkflow.Get(model.AccountKey)?.ID;
		}

		private void RelateUser(ISubscription entity, ISubscriptionModel model)
		{
			// A null UserID makes the comparison false; 0, negatives and int.MaxValue are all
			// treated as absent and fall through to the key.
			if (model.UserID > 0 && model.UserID != int.MaxValue)
			{
				entity.UserID = model.UserID;
				return;
			}
			if (string.IsNullOrWhiteSpace(model.UserKey)) return;

			entity.UserID = UserWorkflow.Get(model.UserKey)?.ID;
		}

		private void RelateSubscriptionPaymentType(ISubscription entity, ISubscriptionModel model)
		{
			if (model.SubscriptionPaymentTypeID > 0 && model.SubscriptionPaymentTypeID != int.MaxValue)
			{
				entity.SubscriptionPaymentTypeID = model.SubscriptionPaymentTypeID.Value;
				return;
			}
			// Returns when the nested payment type is null or has neither a key nor a name; the
			// existing foreign key is then left as it is.
			if (model.SubscriptionPaymentType?.CustomKey == null && model.SubscriptionPaymentType?.Name == null) return;

			// Blank keys and names are skipped here, while the status and type methods below look
			// up any non-null value, including an empty string.
			if (string.IsNullOrWhiteSpace(model.SubscriptionPaymentType.CustomKey) == false)
			{
				var getType = SubscriptionPaymentTypeWorkflow.Get(model.SubscriptionPaymentType.CustomKey);
				if (getType != null)
				{
					entity.SubscriptionPaymentTypeID = getType.ID;
					return;
				}
			}
			if (string.IsNullOrWhiteSpace(model.SubscriptionPaymentType.Name) == false)
			{
				var getTypeByName = SubscriptionPaymentTypeWorkflow.GetByName(model.SubscriptionPaymentType.Name);
				if (getTypeByName != null)
				{
					entity.SubscriptionPaymentTypeID = getTypeByName.ID;
					return;
				}
			}

			// With no match by key or name, the nested model's ID is reset to 0 on the caller's
			// own object before it is passed to Create; if Create returns null, the foreign key
			// becomes null.
			model.SubscriptionPaymentType.ID = 0;
			var createdType = SubscriptionPaymentTypeWorkflow.Create(model.SubscriptionPaymentType);
			entity.SubscriptionPaymentTypeID = createdType?.ID;
		}
		private void RelateSubscriptionStatus(ISubscription entity, ISubscriptionModel model)
		{
			if (model.SubscriptionStatusID > 0 && model.SubscriptionStatusID != int.MaxValue)
			{
				entity.SubscriptionStatusID = model.SubscriptionStatusID.Value;
				return;
			}

			if (model.SubscriptionStatus?.CustomKey == null && model.SubscriptionStatus?.Name == null) return;

			// The custom key is tried first, then the name; a key match wins even if the name
			// points to a different status.
			if (model.SubscriptionStatus.CustomKey != null)
			{
				var getStatus = SubscriptionStatusWorkflow.Get(model.SubscriptionStatus.CustomKey);
				if (getStatus != null)
				{
					entity.SubscriptionStatusID = getStatus.ID;
					return;
				}
			}
			if (model.SubscriptionStatus.Name != null)
			{
				var getStatusByName = SubscriptionStatusWorkflow.GetByName(model.SubscriptionStatus.Name);
				if (getStatusByName != null)
				{
					entity.SubscriptionStatusID = getStatusByName.ID;
					return;
				}
			}

			model.SubscriptionStatus.ID = 0;
			var createdStatus = SubscriptionStatusWorkflow.Create(model.SubscriptionStatus);
			entity.SubscriptionStatusID = createdStatus?.ID;
		}
		private void RelateSubscriptionType(ISubscription entity, ISubscriptionModel model)
		{
			if (model.SubscriptionTypeID > 0 && model.SubscriptionTypeID != int.MaxValue)
			{
				entity.SubscriptionTypeID = model.SubscriptionTypeID.Value;
				return;
			}

			if (model.SubscriptionType?.CustomKey == null && model.SubscriptionType?.Name == null) return;

			if (model.SubscriptionType.CustomKey != null)
			{
				var getType = SubscriptionTypeWorkflow.Get(model.SubscriptionType.CustomKey);
				if (getType != null)
				{
					entity.SubscriptionTypeID = getType.ID;
					return;
				}
			}
			if (model.SubscriptionType.Name != null)
			{
				var getTypeByName = SubscriptionTypeWorkflow.GetByName(model.SubscriptionType.Name);
				if (getTypeByName != null)
				{
					entity.SubscriptionTypeID = getTypeByName.ID;
					return;
				}
			}

			// As with status, a miss by both key and name creates a new subscription type from the
			// nested model.
			model.SubscriptionType.ID = 0;
			var createdType = SubscriptionTypeWorkflow.Create(model.SubscriptionType);
			entity.SubscriptionTypeID = createdType?.ID;
		}

		public SubscriptionWorkflow()
		{
			// The parameterless constructor resolves all five helpers from the shared container
			// when the object is built, so that container must already be set up.
			AccountWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAccountWorkflow>();
			SubscriptionPaymentTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISubscriptionPaymentTypeWorkflow>();
			SubscriptionStatusWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISubscriptionStatusWorkflow>();
			SubscriptionTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<ISubscriptionTypeWorkflow>();
			UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
		}

		/// <summary>
		/// These constructors take the helpers directly; the second one also passes an alternate
		/// context to the base.
		/// </summary>
		public SubscriptionWorkflow(IMileTroEntities context, IAccountWorkflow accountWorkflow, ISubscriptionPaymentTypeWorkflow subscriptionPaymentTypeWorkflow, ISubscriptionStatusWorkflow subscriptionStatusWorkflow, ISubscriptionTypeWorkflow subscriptionTypeWorkflow, IUserWorkflow userWorkflow) : base(context)
		{
			AccountWorkflow = accountWorkflow;
			SubscriptionPaymentTypeWorkflow = subscriptionPaymentTypeWorkflow;
			SubscriptionStatusWorkflow = subscriptionStatusWorkflow;
			SubscriptionTypeWorkflow = subscriptionTypeWorkflow;
			UserWorkflow = userWorkflow;
		}

		public SubscriptionWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAccountWorkflow accountWorkflow, ISubscriptionPaymentTypeWorkflow subscriptionPaymentTypeWorkflow, ISubscriptionStatusWorkflow subscriptionStatusWorkflow, ISubscriptionTypeWorkflow subscriptionTypeWorkflow, IUserWorkflow userWorkflow) : base(context, altContext)
		{
			AccountWorkflow = accountWorkflow;
			SubscriptionPaymentTypeWorkflow = subscriptionPaymentTypeWorkflow;
			SubscriptionStatusWorkflow = subscriptionStatusWorkflow;
			SubscriptionTypeWorkflow = subscriptionTypeWorkflow;
			UserWorkflow = userWorkflow;
		}

		protected override IDbSet<Subscription> GetDbSet()
		{
			return EntityContext.Subscriptions;
		}

		public override Func<Subscription, ISubscriptionModel> MapFromConcreteFull => BaseModelMapper.MapSubscriptionModelFromEntityFull;

		public override Func<Subscription, ISubscriptionModel> MapFromConcreteLite => BaseModelMapper.MapSubscriptionModelFromEntityLite;

		public override Func<Subscription, ISubscriptionModel> MapFromConcreteList => BaseModelMapper.MapSubscriptionModelFromEntityList;
	}
}
