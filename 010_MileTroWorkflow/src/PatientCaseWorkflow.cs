/*
 * Manages patient cases. It loads a case with its items, searches cases, and, on save, copies case
 * fields from the model and rebuilds the case's sales items. While rebuilding, each item's product
 * and alternate product keys are resolved to existing products, or new legacy products are
 * created. Attribute and note association is then delegated to collaborator workflows. Those
 * collaborators come from the container in the parameterless constructor, or are injected by the
 * other two.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class PatientCaseWorkflow
		: WorkflowForSalesCollectionBases<IPatientCaseModel, IPatientCaseSearchModel, IPatientCase, PatientCase, PatientCaseStatus, PatientCaseType, IPatientCaseItem, PatientCaseItem, PatientCaseItemStatus, AppliedPatientCaseDiscount, PatientCaseAttribute>
		, IPatientCaseWorkflow
	{
		#region Workflows
		private IProductWorkflow ProductWorkflow { get; }
		private IAssociatePatientCaseAttributes AssociatePatientCaseAttributesWorkflow { get; }
		private IAssociateNotesWorkflow<IPatientCaseModel, IPatientCase> AssociateNotesWorkflow { get; }
		#endregion

		/// <summary>
		/// Loads one case matching the id and key, with its sales items and their statuses eagerly
		/// included, and maps it with the full mapper. It returns null when nothing matches.
		/// </summary>
		private IPatientCaseModel Get(int? id, string key)
		{
			var patientCase =
				EntityContext.PatientCases
					.Include(x => x.SalesItems)
					.Include(x => x.SalesItems.Select(y => y.Status))
					.FilterByID(id).FilterByCustomKey(key, true)
					.Select(BaseModelMapper.MapPatientCaseModelFromEntityFull)
					.FirstOrDefault();

			return patientCase;
		}

		/// <summary>
		/// Base filters first, then type, status, the MinDate–MaxDate range, and finally the
		/// case-specific search filter.
		/// </summary>
		protected override IQueryable<PatientCase> FilterQueryByModelExtension(IQueryable<PatientCase> query, IPatientCaseSearchModel search)
		{
			IQueryable<PatientCase> result = base.FilterQueryByModelExtension(query, search);
			result = result.FilterByNullableHaveATypeSearchModel(search);
			result = result.FilterByNullableHaveAStatusSearchModel(search);
			result = result.FilterSalesCollectionsByDates(search.MinDate, search.MaxDate);
			result = result.FilterPatientCaseBySearchModel(search);
			return result;
		}

		/// <summary>
		/// Applies only the active filter and the case search filter, not the base search pipeline.
		/// Results are newest first by CreatedDate, Lite-mapped and materialized into a list.
		/// </summary>
		public List<IPatientCaseModel> SearchForConnect(IPatientCaseSearchModel search)
		{
			var result = EntityContext.PatientCases
				.FilterByActive()
				.FilterPatientCaseBySearchModel(search)
				.OrderByDescending(so => so.CreatedDate)
				.Select(BaseModelMapper.CreatePatientCaseModelFromEntityLite)
				.ToList();

			return result;
		}

		protected override void AssignAdditionalProperties(IPatientCase entity, IPatientCaseModel model, DateTime timestamp)
		{
			// Replaces any totals the caller supplied with a fresh CartTotals before the base
			// assignment runs.
			model.Totals = new CartTotals();
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.UpdatedDate = model.UpdatedDate;
			entity.SurgeryFinish = model.SurgeryFinish;
			entity.SurgeryStart= model.SurgeryStart;
			// Items are associated before attributes and notes. The casts require the entity to be
			// a concrete PatientCase, otherwise they throw InvalidCastException.
			AssociateSalesItems(model, entity, timestamp);
			AssociatePatientCaseAttributesWorkflow.AssociateObjects((PatientCase)entity, model, timestamp);
			AssociateNotesWorkflow.AssociateObjects((PatientCase)entity, model, timestamp);
		}

		/// <summary>
		/// Items are never updated in place. Every existing item is soft-deactivated with the
		/// timestamp, and each model item is appended as a new entity. A null model item list
		/// therefore leaves the case with no active items.
		/// </summary>
		private void AssociateSalesItems(ISalesCollectionBaseModel model, IPatientCase entity, DateTime timestamp)
		{
			foreach (var item in entity.SalesItems)
			{
				item.UpdatedDate = timestamp;
				item.Active = false;
			}

			if (model.SalesItems == null)
			{
				return;
			}

			// Looked up once per save. If no active "Processing" status exists this is null, and
			// items without their own status end up with StatusID 0.
			var patientCaseSatusProcessing =
				EntityContext.PatientCaseItemStatuses.FilterByActive()
				.FilterByName("Processing", true).FirstOrDefault();

			foreach (var item in model.SalesItems)
			{
				// Looks up by ID and trimmed key. If nothing is found, a legacy product is created
				// from the untrimmed key and name, then re-read. If it is still missing, the item
				// is skipped and never added. When found, the model's product fields are
				// overwritten with the product's stored values.
				if (!string.IsNullOrWhiteSpace(item.ProductKey))
				{
					var product =
						EntityContext.Products
						.FilterByID(item.ProductID)
						.FilterByCustomKey(item.ProductKey.Trim(), true)
						.FirstOrDefault();

					if (product == null)
					{
						var productID = ProductWorkflow.CreateLegacyProductWithKey(item.ProductKey, item.ProductName);
						product = EntityContext.Products.FilterByID(productID).FirstOrDefault();
					}

					if (product == null)
					{
						continue;
					}

					item.ProductID = product.ID;
					item.ProductName = product.Name;
					item.ProductKey = product.CustomKey;
					item.ProductDescription = product.Description;
					item.ProductSeoUrl = product.SeoUrl;
					item.ProductThumbnailImage = ProductSQLExtensions.GetPrimaryImageFileName.Invoke(product.ProductImages);
				}
				// Resolved like the main product, but an unresolved alternate product does not
				// skip the item; the model's own alternate fields are kept.
				if (!string.IsNullOrWhiteSpace(item.AltProductKey))
				{
					// OR WITH ALT PRODUCT
					var altProduct =
						EntityContext.Products
						.FilterByID(item.AltProductID)
						.FilterByCustomKey(item.AltProductKey.Trim(), true)
						.FirstOrDefault();
					if (altProduct == null)
					{
						// OR CREATE PRODUCT
						var productID = ProductWorkflow.CreateLegacyProductWithKey(item.AltProductKey, item.AltProductName);
						altProduct = EntityContext.Products.FilterByID(productID).FirstOrDefault();
					}

					if (altProduct != null)
					{
						item.AltProductID = altProduct.ID;
						item.AltProductName = altProduct.Name;
						item.AltProductKey = altProduct.CustomKey;
						item.AltProductDescription = altProduct.Description;
						item.AltProductSeoUrl = altProduct.SeoUrl;
						item.AltProductThumbnailImage = ProductSQLExtensions.GetPrimaryImageFileName.Invoke(altProduct.ProductImages);
					}
				}

				// The case's CustomKey becomes the prefix of the item's key.
				var salesOrderItem = ConvertToPatientCaseItem(model.CustomKey, timestamp, item, patientCaseSatusProcessing?.ID);
				entity.SalesItems.Add(salesOrderItem);
			}
		}

		/// <summary>
		/// StatusID keeps the model's status when it is above zero, otherwise falls back to
		/// statusID or 0. For example, null with fallback 3 gives 3, and 5 gives 5. Name joins the
		/// product names, so "Plate" plus "Screw" gives "Plate - Screw", and a blank alternate name
		/// gives just "Plate". CustomKey is masterKey|Sku, so "PC1" and "S9" give "PC1|S9". Only
		/// active attributes are copied as new rows; null Attributes stays null.
		/// </summary>
		private static PatientCaseItem ConvertToPatientCaseItem(string masterKey, DateTime timestamp, ISalesItemBaseModel model, int? statusID)
		{
			PatientCaseItem result = new PatientCaseItem
			{
				StatusID = model.StatusID.GetValueOrDefault() > 0 ? model.StatusID : statusID.GetValueOrDefault(),
				ProductID = model.ProductID,
				AltProductID = model.AltProductID,
				Name = model.ProductName + (!string.IsNullOrWhiteSpace(model.AltProductName) ? " - " + model.AltProductName : string.Empty),
				Quantity = model.Quantity,
				CreatedDate = timestamp,
				Active = true,
				CustomKey = masterKey + "|" + model.Sku,
				UnitCorePrice = model.UnitCorePrice,
				UnitSoldPrice = model.UnitSoldPrice,
				Sku = model.Sku,
				UnitOfMeasure = model.UnitOfMeasure,
				Description = model.ProductDescription,
				QuantityBackOrdered = model.QuantityBackOrdered,
				UserID = model.UserID,
				Attributes = model.Attributes?
				.Where(x => x.Active)
				.Select(x => new PatientCaseItemAttribute
				{
					CreatedDate = timestamp,
					Active = true,
					CustomKey = x.CustomKey,
					AttributeID = x.AttributeID,
					Value = x.Value
				})
				.ToList()
			};

			return result;
		}

		#region Constructor
		/// <summary>
		/// Uses the base's default construction and resolves all three collaborators from the
		/// global container.
		/// </summary>
		public PatientCaseWorkflow()
		{
			AssociateNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<IPatientCaseModel, IPatientCase>>();
			AssociatePatientCaseAttributesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociatePatientCaseAttributes>();
			ProductWorkflow = RegistryLoader.ContainerInstance.GetInstance<IProductWorkflow>();
		}

		/// <summary>
		/// Collaborators are injected instead of resolved from the container, so tests can supply
		/// their own.
		/// </summary>
		public PatientCaseWorkflow(IMileTroEntities context, IAssociateNotesWorkflow<IPatientCaseModel, IPatientCase> associateNotesWorkflow, IAssociatePatientCaseAttributes associatePatientCaseAttributesWorkflow, IProductWorkflow productWorkflow)
			: base(context)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociatePatientCaseAttributesWorkflow = associatePatientCaseAttributesWorkflow;
			ProductWorkflow = productWorkflow;
		}

		public PatientCaseWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateNotesWorkflow<IPatientCaseModel, IPatientCase> associateNotesWorkflow, IAssociatePatientCaseAttributes associatePatientCaseAttributesWorkflow, IProductWorkflow productWorkflow)
			: base(context, altContext)
		{
			AssociateNotesWorkflow = associateNotesWorkflow;
			AssociatePatientCaseAttributesWorkflow = associatePatientCaseAttributesWorkflow;
			ProductWorkflow = productWorkflow;
		}
		#endregion

		#region DbSets
		/// <summary>
		/// Entity, status and type sets the base workflow queries and assigns from.
		/// </summary>
		protected override IDbSet<PatientCase> GetDbSet()
		{
			return EntityContext.PatientCases;
		}

		protected override IDbSet<PatientCaseStatus> GetStatusesDbSet()
		{
			return EntityContext.PatientCaseStatuses;
		}

		protected override IDbSet<PatientCaseType> GetTypesDbSet()
		{
			return EntityContext.PatientCaseTypes;
		}
		#endregion

		#region Maps
		public override System.Func<PatientCase, IPatientCaseModel> MapFromConcreteFull { get { return BaseModelMapper.MapPatientCaseModelFromEntityFull; } }
		public override System.Func<PatientCase, IPatientCaseModel> MapFromConcreteLite { get { return BaseModelMapper.MapPatientCaseModelFromEntityLite; } }
		public override System.Func<PatientCase, IPatientCaseModel> MapFromConcreteList { get { return BaseModelMapper.MapPatientCaseModelFromEntityList; } }
		/// <summary>
		/// Sales items inside a case are always mapped with the Lite item mapper.
		/// </summary>
		public override System.Func<PatientCaseItem, ISalesItemBaseModel> MapSalesItemFromConcrete { get { return BaseModelMapper.MapPatientCaseItemModelFromEntityLite; } }
		#endregion
	}
}
