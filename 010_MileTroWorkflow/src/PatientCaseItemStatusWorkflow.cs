/*
 * Binds patient case item status entities to the status-aware generic base,
 * WorkflowForStatusableBases. It gives the base the PatientCaseItemStatuses set and three mappers
 * from the entity to IStatusModel at full, lite and list detail. The constructors pass the main
 * and alternate contexts through unchanged, and the class adds no fields.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using MileTro.Interfaces.Workflow;
using MileTro.Workflow;

namespace MileTro.Workflow
{
	public partial class PatientCaseItemStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IPatientCaseItemStatus, PatientCaseItemStatus>, IPatientCaseItemStatusWorkflow
	{
		#region Constructors
		/// <summary>
		/// The parameterless constructor defers entirely to the base's parameterless constructor.
		/// </summary>
		public PatientCaseItemStatusWorkflow() { }
		public PatientCaseItemStatusWorkflow(IMileTroEntities context) : base(context) { }
		public PatientCaseItemStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion
	
		#region Internals
		/// <summary>
		/// The set is fetched fresh from EntityContext on each call instead of being stored in a
		/// field.
		/// </summary>
		protected override IDbSet<PatientCaseItemStatus> GetDbSet()
		{
			return EntityContext.PatientCaseItemStatuses;
		}
		#endregion
		
		#region Mapping
		/// <summary>
		/// These expression-bodied overrides return delegates to the BaseModelMapper methods for
		/// this entity, one per detail level: Full, Lite and List.
		/// </summary>
		public override Func<PatientCaseItemStatus, IStatusModel> MapFromConcreteFull => BaseModelMapper.MapPatientCaseItemStatusModelFromEntityFull;
		public override Func<PatientCaseItemStatus, IStatusModel> MapFromConcreteLite => BaseModelMapper.MapPatientCaseItemStatusModelFromEntityLite;
		public override Func<PatientCaseItemStatus, IStatusModel> MapFromConcreteList => BaseModelMapper.MapPatientCaseItemStatusModelFromEntityList;
		#endregion
	}
}
