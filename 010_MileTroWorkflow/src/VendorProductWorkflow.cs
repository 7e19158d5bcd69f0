namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
	using Interfaces.DataModel;
	using Interfaces.Workflow;
	using InterfaceModels = Interfaces.Models;
	using DataModel = DataModel;
	using Mapper;


	/// <summary>
	/// Workflow for a VendorProduct object.
	/// </summary>
	public class VendorProductWorkflow :
		WorkflowForBases<
			InterfaceModels.IVendorProductModel,
			InterfaceModels.IVendorProductSearchModel,
			IVendorProduct,
			DataModel.VendorProduct>,
		IVendorProductWorkflow
	{

		#region Constructors
		/// <summary>
		/// Basic constructor with out any variables.
		/// </summary>
		public VendorProductWorkflow() : base() { }

		/// <summary>
		/// Basic constructor that takes a already built entity framework context.
		/// </summary>
		/// <param name="context">The database connection context to use.</param>
		public VendorProductWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Basic constructor that takes a already built entity framework context.
		/// </summary>
		/// <param name="context">The database connection context to use.</param>
		/// <param name="altContext">The alternate database connection context to use.</param>
		public VendorProductWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion Constructors


		#region Adapters
		/// <summary>
		/// This function gets the Entity Framework DB set entity for VendorProduct objects.
		/// </summary>
		/// <returns>The IDbSet Entity Framework object for VendorProduct objects.</returns>
		protected override IDbSet<DataModel.VendorProduct> GetDbSet()
		{
			return EntityContext.VendorProducts;
		}
		#endregion Adapters

		#region Maps
		/// <summary>
		/// Map functions for VendorProductModels
		/// </summary>
		public override Func<DataModel.VendorProduct, InterfaceModels.IVendorProductModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapVendorProductModelFromEntityFull; }
		}

		/// <summary>
		/// Map functions for VendorProductModels
		/// </summary>
		public override Func<DataModel.VendorProduct, InterfaceModels.IVendorProductModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapVendorProductModelFromEntityLite; }
		}

		/// <summary>
		/// Map functions for VendorProductModels
		/// </summary>
		public override Func<DataModel.VendorProduct, InterfaceModels.IVendorProductModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapVendorProductModelFromEntityList; }
		}
		#endregion Maps
	}
}
