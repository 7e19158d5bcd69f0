/*
 * Reads and writes discounts through the entity context. Lookups and searches map Discount
 * entities to models. Create and Update copy scalar fields from a DiscountModel, sync four child
 * collections (codes, products, product types and categories), then save once through the primary
 * unit of work. Child rows the model no longer lists are marked inactive rather than removed.
 * Enable and Disable flip Active on a discount and its codes. The overrides at the end supply the
 * entity set and the mappers the generic base works with.
 */
using System;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using System.Collections.Generic;

namespace MileTro.Workflow
{
	public class DiscountWorkflow : WorkflowForNameableBases<IDiscountModel, IDiscountSearchModel, IDiscount, Discount>, IDiscountWorkflow
	{
		/// <summary>
		/// Gets the discount.
		/// </summary>
		/// <param name="id">The identifier of the discount to retrieve.</param>
		public IDiscountModel GetDiscount(int id)
		{
			// Only active discounts are considered, so an inactive or unknown ID yields null. The
			// rows are materialized before DiscountMapper.Map runs, so mapping happens in memory.
			var baseList = EntityContext.Discounts.FilterByActive().FilterByID(id);
			return baseList != null
					? baseList.ToList().Select(DiscountMapper.Map).FirstOrDefault()
					: null;
		}

		/// <summary>
		/// Searches for discounts based on passed parameters.
		/// </summary>
		/// <param name="searchTerm">The search term.</param>
		/// <param name="active">The active state - true/false, or null for both.</param>
		public List<IDiscountModel> Search(string searchTerm = "" /*must be "" to avoid replacing w/ null*/, bool? active = null)
		{
			// A null active keeps both active and inactive discounts. A blank or whitespace-only
			// searchTerm adds no text filter; otherwise Name or Description must contain it.
			// Results are ordered by ID.
			var query = active == null
				? EntityContext.Discounts
				: EntityContext.Discounts.Where(d => d.Active == active.Value);
			if (!string.IsNullOrWhiteSpace(searchTerm))
				query = query.Where(
					d => d.Name.Contains(searchTerm) ||
							d.Description.Contains(searchTerm));
			return query.OrderBy(BaseSearchExtensions.OrderByID<Discount>())
						.Select(DiscountMapper.MapListing)
						.ToList();
		}

		/// <summary>
		/// Creates a discount based upon the passed discount.
		/// </summary>
		/// <param name="model">The model with details to use to create a discount.</param>
		public int Create(DiscountModel model)
		{
			// A new discount always starts Active, and CreatedDate and UpdatedDate are both taken
			// from the UTC clock.
			var newDBDiscount = new Discount
			{
				DiscountTypeID = model.DiscountTypeID,
				Name = model.Name,
				Description = model.Description,
				ValueType = model.ValueType,
				Value = model.Value,
				RoundingOperation = model.RoundingOperation,
				RoundingType = model.RoundingType,
				StartDate = model.StartDate,
				EndDate = model.EndDate,
				UsageLimit = model.UsageLimit,
				UsageLimitByUser = model.UsageLimitByUser,
				Priority = (byte)model.Priority,
				CanCombine = model.CanCombine,
				CreatedDate = DateTime.UtcNow,
				UpdatedDate = DateTime.UtcNow,
				Active = true,
				Enable = model.Enable
			};
			// The child collections are synced before the entity is added, so they are stored by
			// the same single save below.
			UpdateCodes(newDBDiscount, model);
			UpdateProducts(newDBDiscount, model);
			UpdateProductTypes(newDBDiscount, model);
			UpdateCategories(newDBDiscount, model);
			EntityContext.Discounts.Add(newDBDiscount);
			SavePrimaryUnitOfWork();
			// ID is read only after the save, which is when a store-generated key would be filled
			// in.
			return newDBDiscount.ID;
		}

		/// <summary>
		/// Updates a discount based upon the passed discount.
		/// </summary>
		/// <param name="model">The model with details to use to update a discount.</param>
		public IDiscountModel Update(DiscountModel model)
		{
			// A null model.ID matches no row, so Update returns null before changing anything. On
			// a match, the ID assignment below writes back the same value.
			var discount = EntityContext.Discounts.FirstOrDefault(n => n.ID == model.ID);
			if (discount == null)
				return null;
			discount.ID = model.ID ?? 0;
			discount.DiscountTypeID = model.DiscountTypeID;
			discount.Name = model.Name;
			discount.Description = model.Description;
			discount.ValueType = model.ValueType;
			discount.Value = model.Value;
			discount.RoundingOperation = model.RoundingOperation;
			discount.RoundingType = model.RoundingType;
			discount.StartDate = model.StartDate;
			discount.EndDate = model.EndDate;
			discount.UsageLimit = model.UsageLimit;
			discount.UsageLimitByUser = model.UsageLimitByUser;
			// The byte cast keeps only the low 8 bits in an unchecked context, so a Priority of
			// 300 is stored as 44.
			discount.Priority = (byte)model.Priority;
			discount.CanCombine = model.CanCombine;
			discount.UpdatedDate = DateTime.Now;
			discount.Active = model.Active;
			discount.Enable = model.Enable;
			UpdateCodes(discount, model);
			UpdateProducts(discount, model);
			UpdateProductTypes(discount, model);
			UpdateCategories(discount, model);
			SavePrimaryUnitOfWork();
			// This re-reads the discount through GetDiscount, which filters by Active. Saving with
			// model.Active false therefore returns null even though the changes were stored.
			return GetDiscount(discount.ID);
		}

		/// <summary>
		/// Syncs the discount's product types with the model. A null list on either side becomes
		/// empty, which also mutates the caller's model. Active rows whose ID the model omits are
		/// deactivated. Rows the model names by ID get DiscountID and UpdatedDate refreshed.
		/// Entries without an ID are added as new active rows. Example: rows 1 and 2 are active and
		/// the model lists ID 2 plus one entry with no ID. Row 1 is deactivated, row 2 is touched
		/// and a third row is added.
		/// </summary>
		private static void UpdateProductTypes(IDiscount discount, IDiscountModel model)
		{
			if (model.ProductTypes == null)
				model.ProductTypes = new List<IDiscountModel>();
			if (discount.ProductTypes == null)
				discount.ProductTypes = new EntityCollection<DiscountProductType>();

			var idsToUpdate = model.ProductTypes.Where(a => a.ID.HasValue).Select(i => i.ID).ToList();
			// Update existing
			foreach (var ppc in discount.ProductTypes.Where(i => i.Active && !idsToUpdate.Contains(i.ID)))
			{
				ppc.UpdatedDate = DateExtensions.GenDateTime;
				ppc.Active = false;
			}
			foreach (var ppm in model.ProductTypes)
			{
				if (ppm.ID.HasValue)
				{
					var id = ppm.ID.Value;
					// First throws InvalidOperationException when the model names an ID missing
					// from this discount's collection. ProductTypeID is not copied onto existing
					// rows.
					var newPPC = discount.ProductTypes.First(p => p.ID == id);
					newPPC.DiscountID = discount.ID;
					newPPC.UpdatedDate = DateExtensions.GenDateTime;
				}
				// Add new
				else
				{
					discount.ProductTypes.Add(new DiscountProductType
					{
						Active = true,
						CreatedDate = DateExtensions.GenDateTime,
						DiscountID = discount.ID,
						ProductTypeID = ppm.ProductTypeID,
						UpdatedDate = DateExtensions.GenDateTime
					});
				}
			}
		}

		/// <summary>
		/// Applies the same sync rules as UpdateProductTypes to product rows; ProductID is set only
		/// on newly added rows.
		/// </summary>
		private static void UpdateProducts(IDiscount discount, IDiscountModel model)
		{
			if (model.Products == null)
				model.Products = new List<IDiscountModel>();
			if (discount.Products == null)
				discount.Products = new EntityCollection<DiscountProduct>();

			var idsToUpdate = model.Products.Where(a => a.ID.HasValue).Select(i => i.ID).ToList();
			// Update existing
			foreach (var ppc in discount.Products.Where(i => i.Active && !idsToUpdate.Contains(i.ID)))
			{
				ppc.UpdatedDate = DateExtensions.GenDateTime;
				ppc.Active = false;
			}
			foreach (var ppm in model.Products)
			{
				if (ppm.ID.HasValue)
				{
					var id = ppm.ID.Value;
					var newPPC = discount.Products.First(p => p.ID == id);
					newPPC.DiscountID = discount.ID;
					newPPC.UpdatedDate = DateExtensions.GenDateTime;
				}
				// Add new
				else
				{
					discount.Products.Add(new DiscountProduct
					{
						Active = true,
						CreatedDate = DateExtensions.GenDateTime,
						DiscountID = discount.ID,
						ProductID = ppm.ProductID,
						UpdatedDate = DateExtensions.GenDateTime
					});
				}
			}
		}

		/// <summary>
		/// Applies the same sync rules to category rows; CategoryID is set only when a row is
		/// added.
		/// </summary>
		private static void UpdateCategories(IDiscount discount, IDiscountModel model)
		{
			if (model.Categories == null)
				model.Categories = new List<IDiscountModel>();
			if (discount.Categories == null)
				discount.Categories = new EntityCollection<DiscountCategory>();

			var idsToUpdate = model.Categories.Where(a => a.ID.HasValue).Select(i => i.ID).ToList();
			// Update existing
			foreach (var ppc in discount.Categories.Where(i => i.Active && !idsToUpdate.Contains(i.ID)))
			{
				ppc.UpdatedDate = DateExtensions.GenDateTime;
				ppc.Active = false;
			}
			foreach (var ppm in model.Categories)
			{
				if (ppm.ID.HasValue)
				{
					var id = ppm.ID.Value;
					var newPPC = discount.Categories.First(dc => dc.ID == id);
					newPPC.DiscountID = discount.ID;
					newPPC.UpdatedDate = DateExtensions.GenDateTime;
				}
				// Add new
				else
				{
					discount.Categories.Add(new DiscountCategory
					{
						Active = true,
						CreatedDate = DateExtensions.GenDateTime,
						DiscountID = discount.ID,
						CategoryID = ppm.CategoryID,
						UpdatedDate = DateExtensions.GenDateTime
					});
				}
			}
		}

		/// <summary>
		/// Applies the same sync rules to codes, except that an existing code has its Code text
		/// overwritten from the model instead of its DiscountID. CustomKey is set only on new
		/// codes.
		/// </summary>
		private static void UpdateCodes(IDiscount discount, IDiscountModel model)
		{
			if (model.Codes == null)
				model.Codes = new List<IDiscountModel>();
			if (discount.Codes == null)
				discount.Codes = new EntityCollection<DiscountCode>();

			var idsToUpdate = model.Codes.Where(a => a.ID.HasValue).Select(i => i.ID).ToList();
			// Update existing
			foreach (var ppc in discount.Codes.Where(i => i.Active && !idsToUpdate.Contains(i.ID)))
			{
				ppc.UpdatedDate = DateExtensions.GenDateTime;
				ppc.Active = false;
			}
			foreach (var ppm in model.Codes)
			{
				if (ppm.ID.HasValue)
				{
					var id = ppm.ID.Value;
					var newPPC = discount.Codes.First(dc => dc.ID == id);
					newPPC.Code = ppm.Code;
					newPPC.UpdatedDate = DateExtensions.GenDateTime;
				}
				// Add new
				else
				{
					discount.Codes.Add(new DiscountCode
					{
						Active = true,
						Code = ppm.Code,
						CreatedDate = DateExtensions.GenDateTime,
						CustomKey = ppm.CustomKey,
						DiscountID = discount.ID,
						UpdatedDate = DateExtensions.GenDateTime
					});
				}
			}
		}

		public bool Enable(IDiscountModel model)
		{
			// A model without an ID is passed as 0.
			return EnableDisable(model.ID ?? 0, true);
		}

		public bool Disable(IDiscountModel model)
		{
			return EnableDisable(model.ID ?? 0, false);
		}

		private bool EnableDisable(int id, bool enabled)
		{
			// Unlike GetDiscount, no Active filter is applied here, so an inactive discount can be
			// found and re-enabled.
			var discount = EntityContext.Discounts.FilterByID(id).FirstOrDefault();
			if (discount == null)
				return false;
			// Sets Active, not the Enable property, on the discount and on each of its codes. The
			// result is whatever SavePrimaryUnitOfWork reports.
			discount.Active = enabled;
			foreach (var code in discount.Codes)
			{
				code.Active = enabled;
			}
			return SavePrimaryUnitOfWork();
		}

		#region Constructors
		public DiscountWorkflow() { }
		public DiscountWorkflow(IMileTroEntities context) : base(context) { }
		public DiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Overrides
		/// <summary>
		/// Supplies the Discounts set, and below it the full, lite and list mapping functions, for
		/// the generic base class's Discount operations.
		/// </summary>
		protected override IDbSet<Discount> GetDbSet()
		{
			return EntityContext.Discounts;
		}
		public override Func<Discount, IDiscountModel> MapFromConcreteFull { get { return BaseModelMapper.MapDiscountModelFromEntityFull; } }
		public override Func<Discount, IDiscountModel> MapFromConcreteLite { get { return BaseModelMapper.MapDiscountModelFromEntityLite; } }
		public override Func<Discount, IDiscountModel> MapFromConcreteList { get { return BaseModelMapper.MapDiscountModelFromEntityList; } }
		#endregion
	}
}
