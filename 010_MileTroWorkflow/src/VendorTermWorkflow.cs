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
	/// Workflow for a VendorTerm object.
	/// </summary>
    public class VendorTermWorkflow :
		WorkflowForNameableBases<
			InterfaceModels.IVendorTermModel,
			InterfaceModels.IVendorTermSearchModel,
			IVendorTerm,
			DataModel.VendorTerm>,
		IVendorTermWorkflow
    {
		#region Constructors
		/// <summary>
		/// Basic constructor with out any variables.
		/// </summary>
		public VendorTermWorkflow() : base() { }

		/// <summary>
		/// Basic constructor that takes a already built entity framework context.
		/// </summary>
		/// <param name="context">The database connection context to use.</param>
		public VendorTermWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Basic constructor that takes a already built entity framework context.
		/// </summary>
		/// <param name="context">The database connection context to use.</param>
		/// <param name="altContext">The alternate database connection context to use.</param>
		public VendorTermWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion Constructors


		#region Adapters
		/// <summary>
		/// This function gets the Entity Framework DB set entity for VendorTerm objects.
		/// </summary>
		/// <returns>The IDbSet Entity Framework object for VendorTerm objects.</returns>
		protected override IDbSet<DataModel.VendorTerm> GetDbSet()
		{
			return EntityContext.VendorTerms;
		}
		#endregion Adapters

		#region Maps
		/// <summary>
		/// Map functions for VendorTermModels
		/// </summary>
		public override Func<DataModel.VendorTerm, InterfaceModels.IVendorTermModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapVendorTermModelFromEntityFull; }
		}

		/// <summary>
		/// Map functions for VendorTermModels
		/// </summary>
		public override Func<DataModel.VendorTerm, InterfaceModels.IVendorTermModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapVendorTermModelFromEntityLite; }
		}

		/// <summary>
		/// Map functions for VendorTermModels
		/// </summary>
		public override Func<DataModel.VendorTerm, InterfaceModels.IVendorTermModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapVendorTermModelFromEntityList; }
		}
		#endregion Maps
	}
}
