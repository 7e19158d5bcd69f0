namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
	using InterfaceModels = MileTro.Interfaces.Models;
	using DataModel = MileTro.DataModel;
	using Interfaces.DataModel;
	using Interfaces.Workflow;

	/// <summary>
	/// Workflow for a VendorManufacturer object.
	/// </summary>
	public class VendorManufacturerWorkflow :
		WorkflowForBases<
			InterfaceModels.IVendorManufacturerModel,
			InterfaceModels.IVendorManufacturerSearchModel,
			IVendorManufacturer,
			DataModel.VendorManufacturer>,
		IVendorManufacturerWorkflow
	{
		#region Constructors
		/// <summary>
		/// Basic constructor with out any variables.
		/// </summary>
		public VendorManufacturerWorkflow() : base() { }

		/// <summary>
		/// Basic constructor that takes a already built entity framework context.
		/// </summary>
		/// <param name="context">The database connection context to use.</param>
		public VendorManufacturerWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Basic constructor that takes a already built entity framework context.
		/// </summary>
		/// <param name="context">The database connection context to use.</param>
		/// <param name="altContext">The alternate database connection context to use.</param>
		public VendorManufacturerWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion Constructors

		#region Adapters
		/// <summary>
		/// This function gets the Entity Framework DB set entity for VendorManufacturer objects.
		/// </summary>
		/// <returns>The IDbSet Entity Framework object for VendorManufacturer objects.</returns>
		protected override IDbSet<DataModel.VendorManufacturer> GetDbSet()
		{
			return EntityContext.VendorManufacturers;
		}
		#endregion Adapters

		#region Maps
		/// <summary>
		/// Map functions for VendorManufacturerModels
		/// </summary>
		public override Func<DataModel.VendorManufacturer, InterfaceModels.IVendorManufacturerModel> MapFromConcreteFull
		{
			get { return Mapper.BaseModelMapper.MapVendorManufacturerModelFromEntityFull; }
		}

		/// <summary>
		/// Map functions for VendorManufacturerModels
		/// </summary>
		public override Func<DataModel.VendorManufacturer, InterfaceModels.IVendorManufacturerModel> MapFromConcreteLite
		{
			get { return Mapper.BaseModelMapper.MapVendorManufacturerModelFromEntityLite; }
		}

		/// <summary>
		/// Map functions for VendorManufacturerModels
		/// </summary>
		public override Func<DataModel.VendorManufacturer, InterfaceModels.IVendorManufacturerModel> MapFromConcreteList
		{
			get { return Mapper.BaseModelMapper.MapVendorManufacturerModelFromEntityList; }
		}
		#endregion Maps
	}
}
