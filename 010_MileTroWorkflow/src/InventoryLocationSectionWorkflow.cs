/*
 * Manages InventoryLocationSection records on the nameable workflow base. It supplies the
 * InventoryLocationSections set, extra search filters and the three mapper delegates. Writing an
 * entity from a model relies entirely on the inherited property assignment, since this class adds
 * no extra fields of its own.
 */
#region

using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

#endregion

namespace MileTro.Workflow
{
	public class InventoryLocationSectionWorkflow : WorkflowForNameableBases<IInventoryLocationSectionModel, IInventoryLocationSectionSearchModel, IInventoryLocationSection, InventoryLocationSection>, IInventoryLocationSectionWorkflow
	{
		
		/// <summary>
		/// The base filters are applied first. The query is then narrowed by InventoryLocationID,
		/// and by search.Name through FilterByInventoryLocationName, with false as that filter's
		/// second argument.
		/// </summary>
		protected override IQueryable<InventoryLocationSection> FilterQueryByModelExtension(IQueryable<InventoryLocationSection> query, IInventoryLocationSectionSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search)
				.FilterByInventoryLocationID(search.InventoryLocationID)
				.FilterByInventoryLocationName(search.Name, false);
		}



		/// <summary>
		/// The parameterless constructor leaves context setup to the base class, and the other two
		/// forward one or two entity contexts unchanged.
		/// </summary>
		public InventoryLocationSectionWorkflow() {}

		public InventoryLocationSectionWorkflow(IMileTroEntities context) : base(context) {}

		public InventoryLocationSectionWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) {}



		/// <summary>
		/// This set is what the inherited query and write logic operate on for this type.
		/// </summary>
		protected override IDbSet<InventoryLocationSection> GetDbSet()
		{
			return EntityContext.InventoryLocationSections;
		}

		/// <summary>
		/// The full, lite and list mapping delegates override the base members, so the base
		/// converts entities with these mappers.
		/// </summary>
		public override Func<InventoryLocationSection, IInventoryLocationSectionModel> MapFromConcreteFull { get { return BaseModelMapper.MapInventoryLocationSectionModelFromEntityFull; } }
		public override Func<InventoryLocationSection, IInventoryLocationSectionModel> MapFromConcreteLite { get { return BaseModelMapper.MapInventoryLocationSectionModelFromEntityLite; } }
		public override Func<InventoryLocationSection, IInventoryLocationSectionModel> MapFromConcreteList { get { return BaseModelMapper.MapInventoryLocationSectionModelFromEntityList; } }
	}
}
