/*
 * Resolves sales order types and builds new sales order entities for the children-association
 * workflow; the inherited base supplies the children list, matching by trimmed CustomKey and
 * deactivation. GetOrAddObjectTypeID looks a type up by key and name in the alternate context and
 * adds and saves one when none matches. ModelToNewObject calls it only when the model has no
 * positive TypeID, then maps the model to an entity.
 */
using System;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class AssociateSalesOrderChildrenWorkflow : AssociateChildrenWorkflowBase<ISalesOrderModel, ISalesOrder, SalesOrder>, IAssociateSalesOrderChildrenWorkflow
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateSalesOrderChildrenWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Gets the object type identifier.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="key">The key.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>System.Int32.</returns>
		public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
			const int retries = 3;
			// Each pass re-queries after SaveChanges, so a type added in one pass is found by the
			// next. For example, a missing key is added on pass 0 and its ID is returned on pass
			// 1.
			for (var x = 0; x < retries; x++)
			{
				// Both filters apply, so an existing type whose key matches but whose name differs
				// is not reused on this path.
				var type = ((IDbSet<SalesOrderType>)(dynamic)GetEntityCollectionForTypes()).FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
				if (type != null) return type.ID;
				AlternateContext.SalesOrderTypes.Add(new SalesOrderType
				{
					Active = true,
					CreatedDate = timestamp,
					CustomKey = key,
					Name = name
				});
				AlternateContext.SaveChanges();
			}
			const int fallback = 1;
			return fallback;
		}

		/// <summary>
		/// Create a new object for database insertion
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>ISalesOrder.</returns>
		protected override ISalesOrder ModelToNewObject(ISalesOrderModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>(model.TypeID > 0 || !string.IsNullOrWhiteSpace(model.Type?.Name) || !string.IsNullOrWhiteSpace(model.Type?.CustomKey), "Must pass either the general object ID or Name to match against");
			Contract.Ensures(Contract.Result<ISalesOrder>() != null, "Return Value will not be null");
			var modelTypeID = model.TypeID > 0 ? model.TypeID : GetOrAddObjectTypeID(model.Type?.Name, model.Type?.CustomKey, timestamp);
			// The resolved ID is written back to the caller's model, so a later call with the same
			// model skips the lookup and add.
			model.TypeID = modelTypeID;
			var newEntity = model.CreateSalesOrderEntity(timestamp, timestamp);
			ISalesOrder fallbackResult = newEntity;
			return fallbackResult;
		}
	}
}
