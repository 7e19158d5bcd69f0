namespace MileTro.Workflow
{
	using MileTro.Mapper;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using LinqKit;
	using Models;
	using Searching;
	using System;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Linq;

	/// <summary>Vendor workflow methods.</summary>
	public class VendorWorkflow
	: WorkflowForContactableBases<IVendorModel, IVendorSearchModel, IVendor, Vendor>
	, IVendorWorkflow
	{
		/// <summary>Initializes a new instance of the <see cref="VendorWorkflow"/> class.</summary>
		public VendorWorkflow()
		{
			AssociateVendorManufacturersWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateVendorManufacturersWorkflow>();
			AssociateVendorNotesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateNotesWorkflow<IVendorModel, IVendor>>();
			AssociateVendorProductsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateVendorProductsWorkflow>();
		}

		/// <summary>Initializes a new instance of the <see cref="VendorWorkflow"/> class.</summary>
		/// <param name="context">The context.</param>
		/// <param name="associateVendorManufacturersWorkflow">The associate Vendor Manufacturers workflow.</param>
		/// <param name="associateVendorNotesWorkflow">The associate Vendor notes workflow.</param>
		/// <param name="associateVendorProductsWorkflow">The associate Vendor Products workflow.</param>
		public VendorWorkflow(IMileTroEntities context, IAssociateVendorManufacturersWorkflow associateVendorManufacturersWorkflow, IAssociateNotesWorkflow<IVendorModel, IVendor> associateVendorNotesWorkflow, IAssociateVendorProductsWorkflow associateVendorProductsWorkflow)
		: base(context)
		{
			AssociateVendorManufacturersWorkflow = associateVendorManufacturersWorkflow;
			AssociateVendorNotesWorkflow = associateVendorNotesWorkflow;
			AssociateVendorProductsWorkflow = associateVendorProductsWorkflow;
		}

		/// <summary>Initializes a new instance of the <see cref="VendorWorkflow" /> class.</summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		/// <param name="associateVendorManufacturersWorkflow">The associate Vendor Manufacturers workflow.</param>
		/// <param name="associateVendorNotesWorkflow">The associate Vendor notes workflow.</param>
		/// <param name="associateVendorProductsWorkflow">The associate Vendor Products workflow.</param>
		public VendorWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateVendorManufacturersWorkflow associateVendorManufacturersWorkflow, IAssociateNotesWorkflow<IVendorModel, IVendor> associateVendorNotesWorkflow, IAssociateVendorProductsWorkflow associateVendorProductsWorkflow)
		: base(context, altContext)
		{
			AssociateVendorManufacturersWorkflow = associateVendorManufacturersWorkflow;
			AssociateVendorNotesWorkflow = associateVendorNotesWorkflow;
			AssociateVendorProductsWorkflow = associateVendorProductsWorkflow;
		}

		/// <summary>Gets the database set of vendors.</summary>
		/// <returns>IDbSet{Vendor}.</returns>
		protected override IDbSet<Vendor> GetDbSet()
			=> EntityContext.Vendors;

		/// <summary>A Func to assign a mapping from a Vendor to a concrete IVendorModel Full implementation.</summary>
		public override Func<Vendor, IVendorModel> MapFromConcreteFull
			=> BaseModelMapper.MapVendorModelFromEntityFull;

		/// <summary>A Func to assign a mapping from a Vendor to a concrete IVendorModel Lite implementation.</summary>
		public override Func<Vendor, IVendorModel> MapFromConcreteLite
			=> BaseModelMapper.MapVendorModelFromEntityLite;

		/// <summary>A Func to assign a mapping from a Vendor to a concrete IVendorModel List implementation.</summary>
		public override Func<Vendor, IVendorModel> MapFromConcreteList
			=> BaseModelMapper.MapVendorModelFromEntityList;

		/// <summary>Gets or sets the associate Vendor manufacturers workflow.</summary>
		private IAssociateVendorManufacturersWorkflow AssociateVendorManufacturersWorkflow { get; set; }

		/// <summary>Gets or sets the associate Vendor products workflow.</summary>
		private IAssociateVendorProductsWorkflow AssociateVendorProductsWorkflow { get; set; }

		/// <summary>Gets or sets the associate Vendor notes workflow.</summary>
		private IAssociateNotesWorkflow<IVendorModel, IVendor> AssociateVendorNotesWorkflow { get; set; }

		/// <summary>
		/// Defines the overrideable method that will take the internal IQueryable query then
		/// filter based upon the provided search model and return the modified query.
		/// </summary>
		/// <param name="query">The query.</param>
		/// <param name="search">The search.</param>
		/// <returns>
		/// IQueryable{Vendor}.
		/// </returns>
		protected override IQueryable<Vendor> FilterQueryByModelExtension(IQueryable<Vendor> query, IVendorSearchModel search)
		{
			query = base.FilterQueryByModelExtension(query, search);
			return query
				.FilterVendorsByAccountNumber(search.AccountNumber, search.AccountNumberStrict ?? false)
				.FilterVendorsByNotes(search.Notes)
				.FilterVendorsByCompanyID(search.CompanyID)
				.FilterVendorsByContactID(search.ContactID)
				.FilterVendorsByAddressID(search.AddressID)
				.FilterVendorsByTermID(search.TermID)
				.FilterVendorsByContactMethodID(search.ContactMethodID)
				.FilterVendorsByVendorsShipViaID(search.VendorsShipViaID)
				.OrderBy(v => v.Name);
		}

		/// <summary>
		/// Gets the vendors by product.
		/// </summary>
		/// <param name="productID">
		/// The product identifier.
		/// </param>
		/// <returns>
		/// List{IVendorProductModel}.
		/// </returns>
		public List<IVendorProductModel> GetVendorsByProduct(int productID)
			 => EntityContext.VendorProducts
				.FilterByActive()
				.FilterVendorProductsByActiveVendors()
				.FilterVendorProductsByActiveProducts()
				.FilterVendorProductsByProductID(productID)
				.ToList()
				.Select(VendorProductMapper.Map)
				.ToList<IVendorProductModel>();

		/// <summary>
		/// Gets the products by vendor.
		/// </summary>
		/// <param name="search">
		/// The search.
		/// </param>
		/// <param name="asListing">Whether to map the results as listings.</param>
		/// <param name="totalPages">
		/// The total number of pages retrieved by the paging object.
		/// </param>
		/// <param name="totalCount">The total number of records matched.</param>
		/// <returns>
		/// A list of VendorProductModel.
		/// </returns>
		public List<IVendorProductModel> GetProductsByVendor(IVendorProductSearchModel search, bool asListing, out int totalPages, out int totalCount)
		{
			var query = EntityContext.VendorProducts
				.FilterByActive()
				.FilterVendorProductsByActiveVendors()
				.FilterVendorProductsByActiveProducts()
				.FilterVendorProductsByVendorID(search.VendorID)
				.FilterVendorProductsByProductID(search.ProductID)
				.FilterVendorProductsByProductKey(search.ProductKey)
				.FilterVendorProductsByProductName(search.ProductName)
				.FilterVendorProductsByMinInventoryCount(search.MinInventoryCount)
				.FilterVendorProductsByMaxInventoryCount(search.MaxInventoryCount)
				.FilterByModifiedSince(search.ModifiedSince)
				.OrderBy(x => x.Product.Name)
				.FilterByPaging(search.Paging, out totalPages, out totalCount);

			return asListing
				? query.Select(VendorProductMapper.MapListing).ToList<IVendorProductModel>()
				: query.Select(VendorProductMapper.MapLite).ToList<IVendorProductModel>();
		}

		/// <summary>Assigns additional properties on the EntityModel before it is updated/created.</summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The created/modified timestamp to be applied to any related entities updated or added within.</param>
		protected override void AssignAdditionalProperties(IVendor entity, IVendorModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.AllowDropShip = model.AllowDropShip;
			entity.AccountNumber = model.AccountNumber;
			entity.Terms = model.Terms;
			entity.TermNotes = model.TermNotes;
			entity.SendMethod = model.SendMethod;
			entity.EmailSubject = model.EmailSubject;
			entity.ShipTo = model.ShipTo;
			entity.ShipViaNotes = model.ShipViaNotes;
			entity.SignBy = model.SignBy;
			entity.DefaultDiscount = model.DefaultDiscount;
			RelateAddress(entity, model, timestamp);
			RelateContact(entity, model, timestamp);
			AssociateVendorManufacturersWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateVendorProductsWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateVendorNotesWorkflow.AssociateObjects(entity, model, timestamp);
		}

		/// <summary>Relates the address.</summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The created/modified timestamp to be applied to any related entities updated or added within.</param>
		private static void RelateAddress(IVendor entity, IVendorModel model, DateTime timestamp)
		{
			if (entity.Address == null)
			{
				if (model.Address == null && model.AddressID == null)
				{
					return;
				}

				if (model.Address == null)
				{
					entity.AddressID = model.AddressID;
					return;
				}

				entity.Address = model.Address.CreateEntity(timestamp);
			}
			else
			{
				if (model.Address == null && model.AddressID == null)
				{
					entity.AddressID = null;
					entity.Address = null;
				}
				else if (model.Address == null)
				{
					entity.AddressID = model.AddressID;
				}
				else
				{
					entity.Address.UpdateFromModel(model.Address);
				}
			}
		}

		private static void RelateContact(IHaveANullableContactBase entity, IHaveANullableContactBaseModel model, DateTime timestamp)
		{
			if (entity.Contact == null)
			{
				if (model.Contact == null && model.ContactID == null)
				{
					return;
				}

				if (model.Contact == null)
				{
					entity.ContactID = model.ContactID;
					return;
				}

				entity.Contact = model.Contact.CreateEntity(timestamp);
			}
			else
			{
				if (model.Contact == null && model.ContactID == null)
				{
					entity.ContactID = null;
					entity.Contact = null;
				}
				else
				{
					entity.Contact.UpdateFromModel(model.Contact, timestamp);
				}
			}
		}
	}
}
